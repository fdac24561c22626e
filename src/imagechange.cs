/*
 * Animates a UI Image by swapping among four sprites on a physics-step counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class imagechange : MonoBehaviour
{
    public Sprite kuva1;
    public Sprite kuva2;
    public Sprite kuva3;
    public Sprite kuva4;
    public float mytime;
	public int laskurr = 10;

    void Start()
    {


    }

    void FixedUpdate()
    {
        mytime++;

        // Thresholds are tested from largest down, so with laskurr 10: steps 11–20 show kuva2,
        // 21–30 kuva4, 31–40 kuva3 and 41–150 kuva2; step 151 sets kuva1 and restarts the count,
        // and kuva1 stays until step 11.
        if (mytime > laskurr*15)
        {

			GetComponent<Image>().sprite = kuva1;
			mytime = 0;

        } else if (mytime > laskurr *4)
        {
          
			GetComponent<Image>().sprite = kuva2;

        } else if (mytime > laskurr*3)
        {

			GetComponent<Image>().sprite = kuva3;

        } else if (mytime > laskurr*2)
        {

			GetComponent<Image>().sprite = kuva4;

        } else if (mytime > laskurr)
        {

			GetComponent<Image>().sprite = kuva2;

        }


    }

}
