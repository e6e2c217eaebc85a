/*
 * Each click on btn0 under Canvas0 creates a new GameObject with an Image under Canvas1, with
 * local scale 1 and local position 0. newObj keeps only the latest one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class D4:MonoBehaviour
	{
		private GameObject newObj;
		public D4():base()
        {

        }
		void Awake(){
			GameObject.Find ("Canvas0/btn0").GetComponent <Button>().onClick.AddListener(NewImage);
		}
		private void NewImage(){
			newObj = new GameObject ("Nora");
			newObj.transform.SetParent (GameObject.Find("Canvas1").transform);
			newObj.transform.localScale = new Vector3 (1, 1, 1);
			newObj.transform.localPosition = new Vector3 (0, 0, 0);
			newObj.AddComponent<Image>();
		}
	}
