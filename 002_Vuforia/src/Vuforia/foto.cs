/*
 * Takes a photo by capturing a screenshot, reading the saved file back through WWW into the main
 * texture of target's renderer material, and then showing imagenRevelada. LoadImageFromPath hides
 * the capture UI, plays the sound on the object found in Start, and waits before showing the
 * loading UI. It then waits on RequestImage, which polls the shared fileReq until it is done, and
 * only then uses its bytes. okPhoto and cancelPhoto close the result afterwards. Example runs a
 * similar capture and load with a flash and another file name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using Vuforia;


namespace Vuforia
{
    public class foto : MonoBehaviour {
        private Texture2D _screenShot;
        string path;
        string filePath;
        string filename;
        public GameObject target;
        WWW www;
        GameObject fotosound;
        public GameObject imagenRevelada;
        public GameObject wholeGUI1;
        public GameObject loadingGUI1;
        public GameObject takePictureGUI;
        public GameObject flash;
        
        
         private string aloner;
         private string bigPath;
         
        public GameObject targetMarker;

        
        void Start () {
        
             // fotosound is looked up by name once, and both capture coroutines need it to carry
             // an AudioSource.
             fotosound = GameObject.Find("fotosound");
        }

        IEnumerator LoadImageFromPath()
        {
            aloner = "portrait.png";
            // In play mode the bare file name is read back as a relative path; otherwise it is
            // joined to persistentDataPath.
            if(VuforiaRuntimeUtilities.IsPlayMode())
                bigPath = aloner;
            else
            bigPath = Path.Combine(Application.persistentDataPath, aloner);

            takePictureGUI.SetActive(false);
            fotosound.GetComponent<AudioSource>().Play();
            // takePictureGUI is hidden in the same frame as the capture call, so the button is
            // left out of the saved image.
            Application.CaptureScreenshot(aloner);
            yield return new WaitForSeconds(0.3f);//no tocar
            loadingGUI1.SetActive(true);
            // The 3.3 s of waits in total give the screenshot file time to be written before it is
            // read; nothing checks that it exists.
            yield return new WaitForSeconds(3f);
            // Yielding the started coroutine waits until RequestImage finishes, so fileReq is
            // complete when its bytes are checked.
            yield return StartCoroutine(RequestImage());
            if (fileReq.bytes.Length > 0)
            {
                Debug.Log("Done Loading image from : " + bigPath);
                // The image is loaded into the Texture2D already on target's material, so that
                // texture must be a Texture2D.
                fileReq.LoadImageIntoTexture((Texture2D)target.GetComponent<Renderer>().material.mainTexture);
            }
            else
            {
                Debug.Log("File read failed. the path looked : " + bigPath);
            }

            // The result panel and the controls come back whether or not the read produced bytes.
            imagenRevelada.SetActive(true);
            loadingGUI1.SetActive(false);
            takePictureGUI.SetActive(true);

        }

        /// <summary>
        /// RequestImage sets fileReq, and LoadImageFromPath reads it once the request is done.
        /// </summary>
        private WWW fileReq;
        IEnumerator RequestImage()
        {
            Debug.Log("Started Loading image from : " + bigPath);
            fileReq = new WWW("file://" + bigPath);
            while (!fileReq.isDone) yield return null;
        }

        public GameObject camara;
        IEnumerator Example()
        {
           string filename = "screenshot.png";
           
           string path = Path.Combine(Application.persistentDataPath, filename);
            // Removing an earlier screenshot means the file name is not left holding a previous
            // image.
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            // On iPhone only the file name is passed to the capture; elsewhere the full path is
            // passed.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                Application.CaptureScreenshot(filename);
            }
            else
            {
                Application.CaptureScreenshot(path);
            }
            takePictureGUI.SetActive(false);
            fotosound.GetComponent<AudioSource>().Play();

            // The flash appears 0.05 s after the capture and stays on for 0.1 s.
            yield return new WaitForSeconds(0.05f);
                flash.SetActive(true);
            yield return new WaitForSeconds(0.1f);
                flash.SetActive(false);
            loadingGUI1.SetActive(true);


            www = new WWW("file://"+filename);
            // The empty loop spins within this frame until the request reports done; the yield
            // that follows then resumes with the completed request.
            do {}while (!www.isDone);
            yield return (www);
            www.LoadImageIntoTexture((Texture2D)target.GetComponent<Renderer>().material.mainTexture);
           


            imagenRevelada.SetActive(true);

            loadingGUI1.SetActive(false);
            takePictureGUI.SetActive(true);
            


        }

        public void tomarFoto(){
            StartCoroutine(LoadImageFromPath());
        }

        public void okPhoto(){
            wholeGUI1.SetActive(false);
            // turnGreatOn with 7 reaches any component on this object that has that method; on
            // eltiquetas it marks index 7.
            this.gameObject.SendMessage("turnGreatOn", 7);
            targetMarker.SendMessage("flagOff");
            camara.SetActive(false);
            // Turning camara off and straight back on runs its disable and enable handlers in a
            // single call.
            camara.SetActive(true);
        }

        public void cancelPhoto(){
            imagenRevelada.SetActive(false);
        }
    }
}
