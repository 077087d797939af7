using UnityEngine;

public class selectLogoController : MonoBehaviour {

    public GameObject[] logos;
    public int currentLevel;
	// Use this for initialization
	void Start () {
        currentLevel = PlayerPrefs.GetInt("levelId");
        /*Busca por cada caja en la pantalla y 
        * verifica si ya fue coleccionada esa caja
        * si fue coleccionada solo se muestra la caja como tal
        * sino se muestra la caja con signo de interrogacion
        */
        for (int i = 0; i < logos.Length; i++) {
            //Clave para obtener el logo almacenado 
            string key = "logo_"+currentLevel+"_"+i;
            int isCollected = PlayerPrefs.GetInt(key, 0);

            //Obtiene el segundo y tercer hijo de la caja
            //El primero es la caja cerrada y el segundo es la caja abierta
            GameObject closedBox = logos[i].transform.GetChild(1).gameObject;
            GameObject openedBox = logos[i].transform.GetChild(2).gameObject;


            if (isCollected != 0) {
                //Si esta recolectada, se mostrara el logo
                closedBox.SetActive(true);
                openedBox.SetActive(false);
            } else {
                closedBox.SetActive(false);
                openedBox.SetActive(true);
            }
                
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
