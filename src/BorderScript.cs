using UnityEngine;

public class BorderScript : MonoBehaviour
{
    public int column;
    public int row;

    public BallGenerator Generator;

    // Use this for initialization
    void Start()
    {
        // Needs an object named "Generator" with a BallGenerator; otherwise Start throws before
        // registering.
        Generator = GameObject.Find("Generator").GetComponent<BallGenerator>();
        // Registration happens in Start, so borders stays empty until Start runs.
        Generator.borders.Add(this);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
