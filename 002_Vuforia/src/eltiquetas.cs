/*
 * Tracks which of ten labels have been revealed and whether the current item's GUIGreat panel
 * should show. show(n) records n in listaBoolsFinal and activates the matching label, and allDone
 * reports whether entries 1 to 10 are all recorded. Other objects call setNumeroActual and
 * turnGreatOn directly or through SendMessage. Each frame, Update shows GUIGreat when listaBools
 * at numero is set and turns on one of im1–im4, chosen by directionChoice.
 */
using UnityEngine;

public class eltiquetas : MonoBehaviour {
	
	public GameObject l1;
	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public GameObject l6;
	public GameObject l7;
	public GameObject l8;
	public GameObject l9;
	public GameObject l10;

    GameObject GUIGreat;

	public int numero;

	/// <summary>
	/// Both arrays are static, so all eltiquetas instances share them, and every Start replaces
	/// them with new arrays.
	/// </summary>
	private static bool[] listaBools;
    private static bool[] listaBoolsFinal;

    public GameObject im1;
    public GameObject im2;
    public GameObject im3;
    public GameObject im4;
    private int directionChoice;

    private AudioSource[] allAudioSources;
	
	// Use this for initialization
	void Start () {
        // Integer Random.Range excludes its upper bound, so directionChoice is 1 to 4.
        directionChoice = Random.Range(1,5); 

        // GUIGreat is found by the tag "great" at start and then used every frame by
        // turnGreatCheck.
        if (GUIGreat == null){
            GUIGreat = GameObject.FindWithTag("great");
        }
		// listaBools has indexes 0–11 and listaBoolsFinal 0–10; both start all false.
		listaBools = new bool[12];
        listaBoolsFinal = new bool[11];

		for (int bucle = 0; bucle<12; bucle ++ ){
			listaBools[bucle] = false;
		}
        for (int bucle = 1; bucle<11; bucle ++ ){
			listaBoolsFinal[bucle] = false;
		}
	}

	// Update is called once per frame
	void Update () {
        turnGreatCheck();
	}

    public bool allDone(){
        bool todoLleno = true;
		// Index 0 is not checked. For example, after show(1) through show(9) only, the log reports
		// 10 as missing and the result is false.
		for (int bucle = 1; bucle<11; bucle ++ ){
			if(listaBoolsFinal[bucle] == false){
                Debug.Log("****************lista incompleta, falta: "+bucle);
                todoLleno = false;
            }
		}
        return todoLleno;
    }

    public void show(int num){
        // num indexes listaBoolsFinal before the switch, so it must be 0 to 10.
        listaBoolsFinal[num] = true;

        directionChoice = Random.Range(1,5); 
		switch(num){
			case 1: 
				l1.SetActive(true);
				break;
			case 2:
				l2.SetActive(true);
				break;
            case 3:
                l3.SetActive(true);
                break;
            case 4:
                l4.SetActive(true);
                break; 
            case 5:
                l5.SetActive(true);
                break; 
            case 6:
                l6.SetActive(true);
                break;                              			
            case 7:
                l7.SetActive(true);
                break;
            case 8:
                l8.SetActive(true);
                break;    
            case 9:
                l9.SetActive(true);           
                break;
            case 10:
                l10.SetActive(true);
                // Only label 10 also sets its listaBools flag, so show(10) alone lights GUIGreat
                // when numero is 10.
                listaBools[10] = true;
                directionChoice = Random.Range(1,5); 
                break;
            default: 
				break;
		}
    }

	public bool isActive(int num){
		// num must be within 0–11.
		return listaBools[num];
	}

	public void turnGreatCheck(){
        // While numero's flag stays set, all audio is stopped again on every frame.
        GUIGreat.SetActive(isActive(numero));
        if (isActive(numero)){
            StopAllAudio();
        }


         //direccion greats
         im1.SetActive(false);
         im2.SetActive(false);
         im3.SetActive(false);
         im4.SetActive(false);
         // All four images are cleared first so that just one is on; any directionChoice other
         // than 1–3 shows im4.
         if(directionChoice == 1){
             im1.SetActive(true);
         } else if(directionChoice == 2){
            im2.SetActive(true);
         }else if (directionChoice == 3){
            im3.SetActive(true);
         }else{
            im4.SetActive(true);
         }

	}

	/// <summary>
	/// numero selects the listaBools entry that drives GUIGreat; for example, grajaTarget sends 3
	/// on found and 11 on lost.
	/// </summary>
	public void setNumeroActual(int num){
		numero = num;
	}

	public void turnGreatOn(int num){
		listaBools[num] = true;
	}

	public void hideall(int num){
		l1.SetActive(false);
		l2.SetActive(false);
		l3.SetActive(false);
		l4.SetActive(false);
		l5.SetActive(false);
		l6.SetActive(false);
		l7.SetActive(false);
		l8.SetActive(false);
		l9.SetActive(false);	
        l10.SetActive(false);		
	}

    void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
         foreach(AudioSource audioS in allAudioSources) {
         audioS.Stop();
       }
    }
}
