/*
 * Tints the rock's shared material once at start with a random colour whose channels fall in fixed
 * ranges, drawn from a one-entry colour list.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class rockChanger : MonoBehaviour {
    private float normalize = 255.0f;
    private float g, b, r;
    private Color[] colorsList = new Color[1];
    int randomNumColorArray;
    public bool On;
    private Shader colorChanger;

    void Start () {
        doRockColorRNG();
    }	 
	void FixedUpdate () {



    }
    void doRockColorRNG() {
        for (int i = 0; i < colorsList.Length; i++)
        {
            // Integer Random.Range excludes its upper bound, so red falls from 125 to 144 before
            // scaling. For example, 130 / 255 is about 0.51.
            r = Random.Range(125, 145) / normalize;
            g = Random.Range(155, 175) / normalize;
            b = Random.Range(135, 225) / normalize;
            colorsList[i] = new Color(r, g, b);

        }
        Renderer rockRenderer = GetComponent<Renderer>();
        // With a one-entry list this always picks index 0.
        randomNumColorArray = Random.Range(0, colorsList.Length);
        // sharedMaterial is the asset shared by every renderer that uses it, so all rocks on that
        // material show whichever colour was set last.
        rockRenderer.sharedMaterial.SetColor("_Color", colorsList[randomNumColorArray]);
    }
}
