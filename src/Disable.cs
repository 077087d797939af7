using UnityEngine;
/*
 * Controlador de la pantalla que muestra el mensaje
 * cuando no hay suficientes monedas
 */
using UnityEngine.UI;

public class Disable : MonoBehaviour {

	public Text coins;

	public void disableIteam(){
			gameObject.SetActive(false);
	}
}
