/*
 * Destroys its GameObject about two seconds after its first Update.
 */
using UnityEngine;

public class HouseMoneyUp : MonoBehaviour {
    void Update()
    {
        Invoke("destroy", 2);
    }

    private void destroy()
    {
        Destroy(gameObject);
    }
}
