/*
 * When this object's 2D trigger touches a Collectable, that Collectable gets collected.
 */
using UnityEngine;

public class Collect : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col) {
        if(col.GetComponent<Collectable>() != null){
            col.GetComponent<Collectable>().getCollected();
        }
    }
}
