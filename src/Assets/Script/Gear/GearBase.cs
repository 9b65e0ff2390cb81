/*
 * Empty MonoBehaviour base type that adds no fields or behaviour.
 */
using UnityEngine;

public class GearBase : MonoBehaviour
{
}
