using UnityEngine;
//this script is  to get gameObject's children's transform and modeify children's position
public class ShowRangeOfTurret : MonoBehaviour
{
    private Transform SpinPart;

    public float rangePos = 0;

    void FixedUpdate()
    {
        // The first child is looked up every physics step, so this object needs at least one
        // child; rangePos becomes its local x.
        SpinPart = transform.GetChild(0);
        SpinPart.localPosition = new Vector3(rangePos, 0, 0);
    }

    //this is to communicate with another script.
    //this gets the new range from that script.
    public void ReciveRangerOfTurret(float rangepos_)
    {
        rangePos = rangepos_;
    }

}
