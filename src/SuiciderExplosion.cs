/*
 * Runs a timed explosion sequence. Start resets the clock and the "HeadHit" flag and shows the
 * audience and renderer. Update counts time only while "PauseClicked" is "False". At 18 seconds it
 * sets "HeadHit", at 19 it spawns the explosion at Suicider and hides the audience, and at 21 it
 * sets "BomBlast".
 */
using System;
using UnityEngine;

[Serializable]
public class SuiciderExplosion : MonoBehaviour
{
    public GameObject ExplosionPrefab;

    public GameObject Suicider;

    public GameObject Audiance;

    public Renderer rend;

    public float time;

    public SuiciderExplosion()
    {
    }

    public virtual void Start()
    {
        time = 0;
        // PlayerPrefs persists beyond the scene, so the flag is reset here.
        PlayerPrefs.SetString("HeadHit", "False");
        Audiance.SetActive(true);
        rend.enabled = true;
    }

    public virtual void Update()
    {
        // The explosion hides rend, so it runs once; once time passes 18 or 21 seconds, the
        // matching step runs again every frame.
        if (time >= 19f && rend.enabled)
        {
            EnableExplosion();
        }

        if (time >= 18f)
        {
            StopRunning();
        }

        if (time >= 21f)
        {
            EnableGameOver();
        }

        // Any value other than exactly "False" freezes the clock and with it every threshold.
        if (PlayerPrefs.GetString("PauseClicked") == "False")
        {
            time += Time.deltaTime;
        }
    }

    public virtual void EnableExplosion()
    {
        GameObject explosion = (GameObject)Instantiate(ExplosionPrefab, Suicider.transform.position, Quaternion.identity);
        // The explosion removes itself after two seconds.
        Destroy(explosion, 2);
        Audiance.SetActive(false);
        rend.enabled = false;
    }

    public virtual void StopRunning()
    {
        PlayerPrefs.SetString("HeadHit", "True");
    }

    public virtual void EnableGameOver()
    {
        PlayerPrefs.SetString("BomBlast", "True");
    }
}
