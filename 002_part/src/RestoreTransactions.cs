/*
 * An empty MonoBehaviour with no members; attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class RestoreTransactions : MonoBehaviour
{
}
