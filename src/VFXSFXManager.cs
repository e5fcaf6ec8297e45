/*
 * Records the newest instance as a static singleton; SetFx shows only the child effects tagged
 * fxTag and hides every other child.
 */
using UnityEngine;

public class VFXSFXManager : MonoBehaviour 
{
    private static VFXSFXManager m_Instance;

    private VFXSFXManager() { m_Instance = this; }

    public static VFXSFXManager Instance { get { return m_Instance; } }

    public void SetFx(string fxTag)
    {
        foreach (Transform fx in transform)
        {
            fx.gameObject.SetActive(fx.tag == fxTag);
        }
    }
}
