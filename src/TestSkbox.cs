using UnityEngine;

public class TestSkbox : MonoBehaviour
{
    private Material mt;
    public float addnum = 0.1f;
	// Use this for initialization
	void Start ()
    {
        mt = GetComponent<Skybox>().material;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Rotation grows by addnum every frame, so speed depends on frame rate.
        mt.SetFloat("_Rotation", mt.GetFloat("_Rotation") + addnum);
    }
}
