/*
 * Sets a 2D light's intensity to a random value between minIntensity and maxIntensity on a fixed
 * repeat that starts at once. It does nothing while no light is assigned.
 */
using UnityEngine.Experimental.Rendering.LWRP;
using UnityEngine;

public class lightFlicker : MonoBehaviour
{
    [SerializeField]
   private Light2D flickeringLight;
    [SerializeField]
    private float minIntensity = 0.9f;
    [SerializeField]
    private float maxIntensity = 1.1f;

    void Start()
    {
        InvokeRepeating("Flicker", 0, 1f / 30f); //flickers the light 30 times per second.
    }

    public void Flicker()
    {
        if (flickeringLight != null)
        {
            flickeringLight.intensity = Random.Range(minIntensity, maxIntensity);
        }
    }
}
