using UnityEngine;

public class RoleUI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
