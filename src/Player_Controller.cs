/*
 * Holds one process-wide low-memory flag, which stays false until something sets it.
 */
using UnityEngine;

public class Player_Controller : MonoBehaviour
{
	public static bool IsLowMemory = false;
}
