/*
 * Declares an empty MonoBehaviour component with no fields or methods, so attaching it adds no
 * behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class ForGuy : MonoBehaviour {

}
