/*
 * Counts projectile hits on a power box and breaks it on the fourth. Each "Tir" spawns a small
 * fire and removes the projectile. At the fourth hit the sound object is switched off, out_bargh
 * is shown, the "daghon" animation plays and a larger fire spawns. When tig is set, that hit also
 * sets ok on the Tar_pich found in Start.
 */
using UnityEngine;

public class Bargh_jabe : MonoBehaviour
{
    public GameObject out_bargh, atash, atash2, seda;
    public int add;
    public Animator khod, tigin;
    public Transform loc;
    public bool tig;
    public bool ok;
    Tar_pich _tar;
    void Start()
    {
        _tar = FindObjectOfType<Tar_pich>();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tir")
        {
            add++;
            Instantiate(atash, loc.position, Quaternion.identity);
            Destroy(other.gameObject);
            // The check is for exactly 4, so the breakdown runs once. A fifth or later hit only
            // spawns another small fire.
            if (add == 4)
            {
                if(tig)
                {
                    _tar.ok = true;
                }
                seda.SetActive(false);
                out_bargh.SetActive(true);
                khod.Play("daghon");
                Instantiate(atash2, loc.position, Quaternion.identity);
            }
        }
        if (other.tag == "Enfejar_Power")
        {
            // A power blast jumps straight to the broken state. This path never sets _tar.ok, even
            // when tig is set.
            add = 4;
            if (add == 4)
            {
                Destroy(other.gameObject);
                seda.SetActive(false);
                out_bargh.SetActive(true);
                khod.Play("daghon");
                Instantiate(atash2, loc.position, Quaternion.identity);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
