using UnityEngine;

public class 便利自動非アクティブ : MonoBehaviour
{
    public 便利クラス 便利;
    // Update is called once per frame
    void Update()
    {
        // Hides this object 0.7 seconds after it becomes active; the timer restarts from zero next
        // time.
        if (便利.ウエイト(0.7f))
        {
            gameObject.SetActive(false);
        }
    }
}
