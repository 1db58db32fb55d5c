/*
 * Wipes the sibling TrailRenderer's points whenever this object becomes enabled again.
 */
using UnityEngine;

public class TrailEffectSwitch : MonoBehaviour
{
    TrailRenderer trail;

    void Awake()
    {
        // Awake runs before the first OnEnable, so trail is set in time.
        trail = GetComponent<TrailRenderer>();
    }

    void OnEnable()
    {
        
        trail.Clear();
    }
}
