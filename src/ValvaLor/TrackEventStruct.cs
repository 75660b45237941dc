namespace ValvaLor
{
    public class TrackEventStruct
    {
        public UnityEngine.GameObject affectedObject;
        public TrackEvent trackEvent;

        /// <summary>
        /// Positional parameters of each type, read by index through the getters below, which
        /// return a default past the end.
        /// </summary>
        public int[] intParam;
        public float[] floatParam;
        public string[] stringParam;


        public int GetInt(int idx)
        {
            // An index at or beyond the length yields 0, so idx 3 with two ints returns 0.
            if (idx < intParam.Length)
                return intParam[idx];
            return 0;
        }

        public float GetFloat(int idx)
        {
            if (idx < floatParam.Length)
                return floatParam[idx];
            return 0f;
        }

        public string GetString(int idx)
        {
            // Past the end yields string.Empty rather than null.
            if (idx < stringParam.Length)
                return stringParam[idx];
            return string.Empty;
        }
    }
}
