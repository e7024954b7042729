/*
 * Keeps static win and loss flags that stay set across later builds.
 */
using UnityEngine;

public class GlobalGameHandler : MonoBehaviour
{
	public static bool LevelSuccessFlag, LevelOverFlag;
}
