/*
 * Runs a seven-question quiz: toco, reached by SendMessage from clicked pieces, advances only when
 * the number matches respuestas[index]. After the last correct answer Marty jumps and, three
 * seconds later, mainPag gets changeCurrent 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bloqueControl : MonoBehaviour
{
    public Animator animatorMartyGO; // hablatlko marty
    public Animator Marty; // inhabilita
    public GameObject mainPag; // preguntas y cambio a simon
    public TextMesh texto;

    private int index;
    public string[] preguntas = new string[7];
    public int[] respuestas = new int[7];

    // Start is called before the first frame update
    void Start()
    {
        setText();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void setText()
    {
        texto.text = preguntas[index];
    }

    private void siguiente()
    {
        // Index stops at 6, the last slot of both arrays; a correct answer there starts the win
        // coroutine instead.
        if (index < 6)
        {
            index++;
        }
        else
        {
            StartCoroutine(GanoConWait());
        }
        setText();
    }

    private IEnumerator GanoConWait()
    {
        Marty.SetBool("jumpTrg", true);
        yield return new WaitForSeconds(3);
        mainPag.SendMessage("changeCurrent", 3);
        Debug.Log("paso");
    }

    private void toco(int num)
    {
        if (num == respuestas[index])
        {
             // E.g. a right answer at index 0 sets current to 1, then index 1 shows preguntas[1].
             int nuevo = index+1;
            animatorMartyGO.SetInteger("current", nuevo);
            siguiente();
            Marty.SetBool("jump1", true);
        }
    }
}
