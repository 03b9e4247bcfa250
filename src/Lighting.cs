/*
 * Fades this object's Light by lighting units of intensity per second until it reaches zero. When
 * flashFlg is set, Start keeps the light off for flashTimer seconds first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Lighting : MonoBehaviour
{

    public float lighting = 1.0f;

    public Light lightPower;
    public bool flashFlg;
    public float flashTimer = 0.3f;

    public virtual IEnumerator Start()
    {
        lightPower = light;
        if (flashFlg)
        {
            lightPower.enabled = false;
            // Start returns IEnumerator, so Unity runs it as a coroutine; Update skips the fade
            // while the light is disabled during this wait.
            yield return new WaitForSeconds(flashTimer);
            lightPower.enabled = true;
        }
    }

    public virtual void Update()
    {
        if (lightPower.intensity > 0 && lightPower.enabled)
            lightPower.intensity -= lighting * Time.deltaTime;
    }

    public virtual void Main()
    {
    }

}
