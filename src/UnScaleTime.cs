using UnityEngine;

public class UnScaleTime : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        particle_ = gameObject.GetComponent<ParticleSystem>();

    }

    // Update is called once per frame
    void Update()
    {
        // Particles advance by real time, so they keep moving when Time.timeScale is 0 or slowed.
        particle_.Simulate(Time.unscaledDeltaTime, true, false);
    }

    private ParticleSystem particle_;

}
