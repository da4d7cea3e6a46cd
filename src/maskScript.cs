/*
 * Locks this object's rotation to its start value by reapplying it every frame.
 */
using UnityEngine;

public class maskScript : MonoBehaviour 
{
    public Quaternion startRot;
    void Start()
    {
        startRot = transform.rotation;

    }
    void Update()
    {
        transform.rotation = startRot;
    }

}
