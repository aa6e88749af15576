/*
 * On every enable, calls allower on the assigned shakerTree.
 */
using UnityEngine;

public class bias1 : MonoBehaviour
{
    public shakerTree tree;

    private void OnEnable()
    {
        tree.allower();
    }

}
