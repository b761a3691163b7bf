using System;
using UnityEngine.UI;
using UnityEngine;


public class TestBlock : MonoBehaviour
{
    public bool ondestroy;
    public GameObject TestObj;



    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        ondestroy = true;
        UnityEngine.Debug.Log("tblock" + ondestroy);
        // Destroy takes effect at the end of the frame, so OnLoadLevel below still runs.
        Destroy(gameObject);
        OnLoadLevel();
    }
    public void OnLoadLevel()
    {
        if (ondestroy)
        {
            UnityEngine.Debug.Log("tblock" + ondestroy);
            // The int overload excludes its max, so y is a whole number from -3 to 7.
            Vector3 pos = new Vector3(UnityEngine.Random.Range(-5.5f, 5.5f), UnityEngine.Random.Range(-3, 8), 0f);//ブロック出現位置
            TestObj = Instantiate(TestObj, pos, Quaternion.identity);//ブロック生成

        }

    }
}
