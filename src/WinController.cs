/*
 * Runs once when the win scene starts. It reads the current level and logo from PlayerPrefs, loads
 * the answer name and win image, and lays the letters out in at most two centred rows, breaking at
 * a space. It records the logo as solved and compares the level's solved count before and after
 * that write, so the unlock popup appears only on the solve that reaches ten. It then stores a
 * progress number and may request an ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Win screen: plays the sound, shows the logo, lays out and pulses the answer letters, marks the
/// logo solved, shows the level-unlocked popup, and sometimes shows an ad.
/// </summary>
public class WinController : MonoBehaviour
{
    public NameController nameController;
    public SpriteRenderer spriteRd;
    public GameObject staygo;
    /// <summary>
    /// Holds one slot per answer character, and each slot's children are letter sprites in alphabet
    /// order, with a at child 0.
    /// </summary>
    public GameObject[] lettersAnswer;
    public GameObject answersObject;
    public int lastlevel;

    private int levelId, gameId;
    private string gameName = string.Empty;

    public AudioSource soundCongratulations;

    public AdmobController adController;

    // Use this for initialization
    void Start()
    {
        levelId = PlayerPrefs.GetInt("levelId");
        gameId = PlayerPrefs.GetInt("gameId");

        soundCongratulations.Play();

        initName();
        initLogo();
        initAnswerLetters();

        StartCoroutine(startMove());

        string key = "logo_" + levelId + "_" + gameId;

        // The count is taken before the key is written, so replaying an already solved logo leaves
        // the count unchanged and cannot show the popup again.
        int solvedBefore = solvedCount();
        PlayerPrefs.SetInt(key, 1);

        // The tenth solved logo unlocks the next level, as SelectLevelController counts.
        if (solvedBefore < 10 && solvedCount() >= 10 && levelId != lastlevel)
        {
            staygo.SetActive(true);
        }

        // Each level has twelve logos, so level 2, logo 3 gives 28, the same one-based number used
        // for the win image.
        PlayerPrefs.SetInt("last_level", 12 * levelId + gameId + 1);

        // This is true for odd gameId values, which are the 2nd, 4th, 6th and later logos of a
        // level in one-based terms.
        if ((gameId + 1) % 2 == 0)
        {
            print("Ad");
            adController.showAd();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    private IEnumerator startMove()
    {
        for (int i = 0; i < gameName.Length; i++)
        {           
            StartCoroutine(shrinkLetter(i));
            yield return new WaitForSeconds(0.1f);        
        }
    }

    /// <summary>
    /// shrinkLetter and bigLetter start each other endlessly, toggling the scale every 0.1 seconds.
    /// startMove staggers their start by 0.1 seconds per letter, so the pulse ripples along the
    /// name.
    /// </summary>
    private IEnumerator shrinkLetter(int index)
    {
        lettersAnswer[index].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(bigLetter(index));
    }

    private IEnumerator bigLetter(int index)
    {
        lettersAnswer[index].transform.localScale = new Vector3(1f, 1f, 1f);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(shrinkLetter(index));
    }

    private int solvedCount()
    {
        int solved = 0;
        for (int i = 0; i < 12; i++)
        {
            solved += PlayerPrefs.GetInt("logo_" + levelId + "_" + i, 0);
        }
        return solved;
    }

    private void initName()
    {
        gameName = nameController.getName(levelId, gameId);
    }

    private void initLogo()
    {
        spriteRd.sprite = Resources.Load<Sprite>("Images/LogoWin/" + (12 * levelId + gameId + 1));
    }

    private void initAnswerLetters()
    {
        int index = 0;

        for (int i = 0; i < lettersAnswer.Length; i++)
        {

            if (i < gameName.Length)
            {
                char ch = gameName[i];

                // Lowercase letters map to children 0 to 25, and spaces take the other branch, so
                // this index is not used for them.
                index = ch - 'a';

                if (gameName[i] == ' ')
                {
                    lettersAnswer[i].SetActive(false);
                }
                else
                {
                    lettersAnswer[i].transform.GetChild(index).gameObject.SetActive(true);
                }

            }
            else
            {               
                lettersAnswer[i].SetActive(false);
            }
        }

        // The gap between the first two slots sets the spacing for both columns and rows, so at
        // least two slots are needed.
        float width = lettersAnswer[1].transform.position.x - lettersAnswer[0].transform.position.x;
        Vector3 pos = lettersAnswer[0].transform.position;

        // A row has 9 slots. Rows longer than 8 characters shrink the whole answer below, and only
        // one line break is allowed.
        int rowLength = 9;

        int maxRowLength = 8;

        int breaks = 0;

        int maxBreaks = 1;

        List<int> listSpaces = new List<int>();

        for (int i = 0; i < gameName.Length; i++)
        {
            // A space at index 9 or lower becomes the break only if the next space or the last
            // character is at index 9 or later. For example, in "big red apple" the space at 3 is
            // skipped because the next space is at 7. The space at 7 is taken because the last
            // character is at 12.
            if (gameName[i] == ' ' && i <= rowLength && breaks < maxBreaks)
            {
                for (int j = i + 1; j < gameName.Length; j++)
                {
                    if (gameName[j] == ' ' || j == gameName.Length - 1)
                    {
                        if (j >= rowLength)
                        {
                            breaks++;
                            listSpaces.Add(i);
                        }
                        break;
                    }
                }
            }

        }

        // The name length closes the last row, so each entry is the exclusive end index of a row.
        listSpaces.Add(gameName.Length);

        for (int j = 0; j < listSpaces.Count; j++)
        {

            if (j == 0)
            {
                index = 0;
            }
            else
            {
                index = listSpaces[j - 1] + 1;
            }

            int column = 0;

            // This centres each row: a 7-character row leaves 2 free slots and shifts right by one
            // slot width.
            int freeSlots = rowLength - (listSpaces[j] - index);

            float space = freeSlots * width / 2f;

            for (int i = index; i < listSpaces[j]; i++)
            {
                float newX = pos.x + column * width + space;
                float newY = pos.y - (j * width);

                column++;

                lettersAnswer[i].transform.position = new Vector3(newX, newY, 0);

            }

        }

        if (listSpaces.Count == 1)
        {
            answersObject.transform.position = new Vector3(answersObject.transform.position.x, answersObject.transform.position.y - 0.25f, answersObject.transform.position.z);
        }

        int longestRow = 0;

        for (int j = 0; j < listSpaces.Count; j++)
        {

            int posForLoop = j == 0 ? 0 : listSpaces[j - 1] + 1;

            if ((listSpaces[j] - posForLoop) > longestRow)
            {
                longestRow = listSpaces[j] - posForLoop;
            }

        }

        if (longestRow > maxRowLength)
        {
            print(string.Empty + (1f / maxRowLength));
            // Scales the answer to 1 - 1/8, which is 87.5% of its current size.
            answersObject.transform.localScale = answersObject.transform.localScale * (1f - (1f / maxRowLength));
        
        }

    }

}
