using UnityEngine;
/*
 * Controlador para la seccion de seleccionar el nivel
 */
using UnityEngine.UI;

public class SelectLevelController : MonoBehaviour {
	//Apuntamos al content que debe llenarse con niveles
	public  GameObject content;
	//Apuntamos a la puntuacion
	public  Text score;

    // Use this for initialization
    void Start () {
		//Obtenemos los niveles alojados en el content
		Button[] levelsButtons = content.GetComponentsInChildren<Button> ();
		bool unlockNext = false;
		//Por cada nivel
		for (int i = 0; i < levelsButtons.Length; i++) {
			//Obtenemos el parametro desbloqueado del nivel actual
			//i:numero de nivel
			//0: Valor por defecto si es que no existiera la variable
			int unlocked = PlayerPrefs.GetInt ("unlocked-level-" + i, 0);
			if (unlocked > 0 || unlockNext || i == 0) {

                //Indicamos que el nivel no esta bloqueado
                levelsButtons [i].GetComponent<ClickOnButtonToLevel> ().isLocked = false;
                //Desactivamos el candado
                levelsButtons[i].transform.GetChild(3).gameObject.SetActive(false);
                levelsButtons[i].transform.GetChild(4).gameObject.SetActive(false);
                levelsButtons[i].transform.GetChild(5).gameObject.SetActive(false);
            } else {
				levelsButtons [i].GetComponent<ClickOnButtonToLevel> ().isLocked = true;
                //Activamos el candado
                levelsButtons[i].transform.GetChild(3).gameObject.SetActive(true);
                levelsButtons[i].transform.GetChild(4).gameObject.SetActive(true);
                levelsButtons[i].transform.GetChild(5).gameObject.SetActive(true);
            }
            
            int collectedLogos = 0;
            for (int j = 0; j < 12; j++) {
                //obtenemos la cantidad de logos recopilados
                string key = "logo_" + i + "_" + j;
                collectedLogos += PlayerPrefs.GetInt(key, 0);
            }

            levelsButtons[i].transform.GetChild(2).GetComponent<Text>().text = "" + collectedLogos + "/12";

            if (collectedLogos >= 10) {
                unlockNext = true;
            } else {
                unlockNext = false;
            }
		}

		//Mostramos en pantalla la puntuacion
		score.text = "" + PlayerPrefs.GetInt("gamePoints");
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void initTexts() {

	}

	void createItems() {

	}
}
