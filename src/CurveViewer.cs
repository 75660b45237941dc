/*
 * Prints the keyframes of an inspector-assigned curve when asked: pressing the on-screen Print
 * button logs C# source that rebuilds the keys as a Keyframe array, and fills a label with each
 * key's raw fields.
 */
using UnityEngine;

public class CurveViewer : MonoBehaviour
{
    public AnimationCurve targetCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 2));

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    string text = string.Empty;
    void OnGUI()
    {
        if (GUI.Button(new Rect(300, 0, 100, 50), "Print"))
        {
            // generate code
            string code = string.Format("Keyframe[] kfScale = new Keyframe[{0}];\n", targetCurve.keys.Length);
            // Cleared on each press so the label shows only the current keys, not those of earlier
            // presses.
            text = string.Empty;
            for (int i = 0; i < targetCurve.keys.Length; i++)
            {
                var key = targetCurve.keys[i];
                text += string.Format("index:{5},time:{0},value:{1},inTangent:{2},outTangent:{3},tangentMode:{4}",
                  key.time,
                  key.value,
                  key.inTangent,
                  key.outTangent,
                  key.tangentMode,
                  i
                  );
                text += "\n";

                // Tangent mode is left out of the generated constructor; for the default curve the
                // first line is "kfScale[0] = new Keyframe(0f, 1f, 0f, 0f);".
                code += string.Format("kfScale[{0}] = new Keyframe({1}f, {2}f, {3}f, {4}f);\n", i, key.time, key.value, key.inTangent, key.outTangent);
            }

            Debug.Log(code);
        }

        GUI.Label(new Rect(300, 100, 600, 700), text);
    }
}
