/*
 * A flag that the mount clears while riding and sets again on dismount.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public bool canMove = true;
}
