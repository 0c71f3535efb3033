using UnityEngine;

public class BackGrounDrun : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MeshRenderer mr = GetComponent<MeshRenderer>();
        // Reading .material gives this renderer its own material copy, so the shared asset is
        // unchanged.
        Material mat = mr.material;
        Vector2 offset = mat.mainTextureOffset;

        // Only x scrolls; y keeps its current offset.
        offset.x = transform.position.x / transform.localScale.x / 5000f;
        mat.mainTextureOffset = offset;


       
    }
}
