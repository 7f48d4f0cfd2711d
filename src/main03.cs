/*
 * Declares no members, so it adds no behaviour to its object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main03 : MonoBehaviour
{
    
}
