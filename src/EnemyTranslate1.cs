/*
 * A behaviour with no members; the marine tests check only its enabled flag.
 */
using UnityEngine;

public class EnemyTranslate1 : MonoBehaviour
{
}
