/*
 * A behaviour with no members; the zombie test watches only its enabled flag.
 */
using UnityEngine;

public class StaticEnemyAI : MonoBehaviour
{
}
