/*
 * Starts with the patrol behaviour on and the other behaviour off, then swaps them once the shared
 * Gun.AttackBool flag turns true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivationCodeHitDownc : MonoBehaviour
{
    public GameObject cube;
    public EnemyTranslate1 PatrolBehaviorVar;
    public MarineTroopHitDownToRunc TestingAI_stand_var;
    // Use this for initialization
    void Start()
    {
        TestingAI_stand_var.enabled = false;
        PatrolBehaviorVar.enabled = true;
    }

    void Update()
    {
        // Polled every frame; nothing here undoes the swap.
        if (Gun.AttackBool)
        {
            Debug.Log("Activated");
            TestingAI_stand_var.enabled = true;
            PatrolBehaviorVar.enabled = false;
        }



    }

}
