/*
 * Moves this object between two target transforms on a repeating timer with a random offset, and
 * on each 2D collision plays a sound, counts hits, raises a flag and spawns a particle effect.
 */
using System.Collections;
using System;
using UnityEngine.UI;
using UnityEngine;

public class TeleportingTarget : MonoBehaviour
{
    public int spawnVr;
    public float timewait;
    public int count;
    public int count2;
    public Transform teldest;
    public Transform teldestend;
    public bool showTeleParticleEffect = true;

    public AudioSource TrgSnd;//ブロックを壊したときのSE
    public ParticleSystem brickParticle;//壊した後のエフェクト

    public bool OnDestroy;
    public bool continueCoroutine = true;
    /// <summary>
    /// Static, so all instances share one random sequence.
    /// </summary>
    private static System.Random randowm = new System.Random();
    void Start()
    {
        StartCoroutine(Timer());
    }

    private IEnumerator Timer()
    {
        // Checked once per cycle, so clearing it still lets both pending teleports run.
        while(continueCoroutine)
        {
            //timewaitの時間だけ処理を一時中断
            yield return new WaitForSeconds(timewait);
            Teleporting(teldest); //座標変更
            yield return new WaitForSeconds(timewait);
            Teleporting(teldestend);
        }
    }
    private void Teleporting(Transform target) {
        GameObject destination = GameObject.Find("Teleport destination");

        // Next(spawnVr) gives 0 to spawnVr minus one, e.g. 0, 1 or 2 for spawnVr 3.
        float tmp_x = randowm.Next(spawnVr);
        float tmp_y = randowm.Next(spawnVr);
        var position = target.position;
        position.x = target.position.x + tmp_x;
        position.y = target.position.y + tmp_y;



        // ゲームオブジェクトの座標と角度を書き換え
        print($"the position is{position}");
        gameObject.transform.position = position;
        gameObject.transform.rotation = target.rotation;

        if (showTeleParticleEffect)
        {
            gameObject.transform.position = position;
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        TrgSnd.Play();
        count++;
        count2++;
        // Only the first hit matches, so from zero count2 is 3 after one hit, then 4, 5.
        if (count == 1)
        {
            count2 = count2 + 2;
        }
        OnDestroy = true;
        Instantiate(brickParticle, transform.position, Quaternion.identity);
    }

}
