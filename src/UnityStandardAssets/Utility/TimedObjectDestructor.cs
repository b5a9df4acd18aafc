/*
 * Destroys its GameObject m_TimeOut seconds after Awake, first detaching its children when
 * m_DetachChildren is set so they are not destroyed with it.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {
        [SerializeField] bool m_DetachChildren;
        [SerializeField] float m_TimeOut = 1.0f;


        private void Awake()
        {
            // Invoke finds the method by its name, so DestroyNow must keep that name.
            Invoke("DestroyNow", m_TimeOut);
        }


        private void DestroyNow()
        {
            if (m_DetachChildren)
            {
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }
    }
}
