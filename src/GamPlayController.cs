/*
 * Holds the player vehicle objects; Level.Build fills Players with car, bike and other.
 */
using UnityEngine;

public class GamPlayController : MonoBehaviour
{
	public GameObject[] Players;
}
