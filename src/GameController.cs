using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game scene: shows the logo, the answer slots and the offered letters, moves letters between
/// them on taps, runs the three helps and loads the win scene when the word is right.
/// </summary>
public class GameController : MonoBehaviour {

    public NameController nameController;
    public SpriteRenderer logo;
    public GameObject[] answerLetters;
    public GameObject[] possibleLetters;
    public BarController bar;

    // The help buttons hold the prices.
    public ClickHelpAddCorrect helpAddCorrect;
    public ClickHelpRemoveIncorrect helpRemoveIncorrect;
    public ClickOnSkip helpSkip;

    private bool inputEnabled = true;
    private string gameName = string.Empty;
    private char[] letters;     // letter of each offered tile
    private bool[] spare;       // tile added at random, not taken from the answer
    private bool[] removed;     // tile taken away by the remove help
    private int[] slotTile;     // tile shown in each answer slot, -1 when empty
    private bool[] slotFixed;   // slot filled by the reveal help

    // Use this for initialization
    void Start () {
        int levelId = PlayerPrefs.GetInt("levelId");
        int gameId = PlayerPrefs.GetInt("gameId");

        gameName = nameController.getName(levelId, gameId);
        logo.sprite = Resources.Load<Sprite>("Images/Logo/" + (12 * levelId + gameId + 1));

        initAnswerSlots();
        initPossibleLetters();
    }

    public bool isEnabled()
    {
        return inputEnabled;
    }

    public void setEnabled(bool value)
    {
        inputEnabled = value;
    }

    public string getGameName()
    {
        return gameName;
    }

    public string getPossibleLetters()
    {
        string result = string.Empty;
        for (int i = 0; i < letters.Length; i++)
        {
            if (!removed[i]) result += letters[i];
        }
        return result;
    }

    // An offered letter goes to the first empty slot; with every slot filled nothing happens.
    public void clickLetter(int id)
    {
        int slot = slotOf(-1);
        if (inputEnabled && slot >= 0)
        {
            place(id, slot);
            checkAnswer();
        }
    }

    // A filled slot gives its letter back, unless the reveal help put it there.
    public void clickAnswerLetter(int id)
    {
        if (inputEnabled && slotTile[id] >= 0 && !slotFixed[id])
        {
            free(id);
        }
    }

    // Fills the first slot that is not right with its letter, taken from the answer's own tiles
    // (a visible one if there is one), and locks it.
    public void addHelpAnswerLetter()
    {
        int slot = 0;
        while (gameName[slot] == ' ' || isRight(slot)) slot++;

        int tile = -1;
        for (int i = 0; i < letters.Length; i++)
        {
            int at = slotOf(i);
            if (!spare[i] && letters[i] == gameName[slot] && (at < 0 || !isRight(at)) && (tile < 0 || at < 0)) tile = i;
        }

        int from = slotOf(tile);
        if (from >= 0) free(from);
        if (slotTile[slot] >= 0) free(slot);
        place(tile, slot);
        slotFixed[slot] = true;

        pay(helpAddCorrect.PointsCost);
        checkAnswer();
    }

    // Takes away one of the random tiles, so the answer's own letters always stay.
    public void removeUselessLetter()
    {
        List<int> useless = new List<int>();
        for (int i = 0; i < letters.Length; i++)
        {
            if (spare[i] && !removed[i]) useless.Add(i);
        }
        if (useless.Count == 0) return;

        int tile = useless[Random.Range(0, useless.Count)];
        int slot = slotOf(tile);
        if (slot >= 0) free(slot);
        removed[tile] = true;
        possibleLetters[tile].SetActive(false);

        pay(helpRemoveIncorrect.PointsCost);
    }

    public void skipLogo()
    {
        pay(helpSkip.PointsCost);
        inputEnabled = false;
        Application.LoadLevel("win");
    }

    private void initAnswerSlots()
    {
        slotTile = new int[answerLetters.Length];
        slotFixed = new bool[answerLetters.Length];

        // Centres the answer on the row, with the spacing of the first two slots.
        float width = answerLetters[1].transform.position.x - answerLetters[0].transform.position.x;
        Vector3 pos = answerLetters[0].transform.position;
        float shift = (answerLetters.Length - gameName.Length) * width / 2f;

        for (int i = 0; i < answerLetters.Length; i++)
        {
            slotTile[i] = -1;
            answerLetters[i].transform.position = new Vector3(pos.x + shift + i * width, pos.y, pos.z);
            answerLetters[i].SetActive(i < gameName.Length && gameName[i] != ' ');
        }
    }

    private void initPossibleLetters()
    {
        int count = possibleLetters.Length;
        string word = gameName.Replace(" ", string.Empty);
        letters = new char[count];
        spare = new bool[count];
        removed = new bool[count];

        for (int i = 0; i < count; i++)
        {
            spare[i] = i >= word.Length;
            letters[i] = spare[i] ? (char)('a' + Random.Range(0, 26)) : word[i];
        }

        for (int i = count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            char ch = letters[i]; letters[i] = letters[j]; letters[j] = ch;
            bool s = spare[i]; spare[i] = spare[j]; spare[j] = s;
        }

        // Child 0 is 'a', child 25 is 'z'.
        for (int i = 0; i < count; i++)
        {
            possibleLetters[i].transform.GetChild(letters[i] - 'a').gameObject.SetActive(true);
        }
    }

    // The answer slot holding tile, or with -1 the first empty slot; -1 when there is none.
    private int slotOf(int tile)
    {
        for (int i = 0; i < gameName.Length; i++)
        {
            if (gameName[i] != ' ' && slotTile[i] == tile) return i;
        }
        return -1;
    }

    private bool isRight(int slot)
    {
        return slotTile[slot] >= 0 && letters[slotTile[slot]] == gameName[slot];
    }

    private void place(int tile, int slot)
    {
        slotTile[slot] = tile;
        possibleLetters[tile].SetActive(false);
        answerLetters[slot].transform.GetChild(letters[tile] - 'a').gameObject.SetActive(true);
    }

    private void free(int slot)
    {
        int tile = slotTile[slot];
        answerLetters[slot].transform.GetChild(letters[tile] - 'a').gameObject.SetActive(false);
        possibleLetters[tile].SetActive(true);
        slotTile[slot] = -1;
    }

    private void pay(int cost)
    {
        PlayerPrefs.SetInt("gamePoints", PlayerPrefs.GetInt("gamePoints") - cost);
        bar.updateScore();
    }

    private void checkAnswer()
    {
        for (int i = 0; i < gameName.Length; i++)
        {
            if (gameName[i] != ' ' && !isRight(i)) return;
        }
        inputEnabled = false;
        Application.LoadLevel("win");
    }
}
