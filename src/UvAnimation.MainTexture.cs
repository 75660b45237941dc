/*
 * Scrolls the main texture offset of this object's renderer material at a set speed per axis. It
 * either loops forever or stops once a tracked position leaves the 0 to 1 range, which takes at
 * most one unit of travel. Start records the original scale and tiling, sets tiling on an instance
 * material and works out where a non-repeating run ends. Update advances the offset by
 * RealTime.deltaTime, can rescale tiling to keep texel size as the object scales, and can destroy
 * the object when the run stops. Instance materials created here are tracked and destroyed with
 * the component.
 */
using UnityEngine;
using System.Collections.Generic;

public class UvAnimation : MonoBehaviour {
    public float m_fScrollSpeedX = 1f;
    public float m_fScrollSpeedY = 0;
    public float m_fTilingX = 1f;
    public float m_fTilingY = 1f;
    public float m_fOffsetX = 0;
    public float m_fOffsetY = 0;
    public bool m_bFixedTileSize = false;
    public bool m_bRepeat = true;
    public bool m_bAutoDestruct = false;

    protected Renderer m_Renderer = null;
    protected List<Material> m_RuntimeMaterials = null;

    protected Vector3 m_OriginalScale = new Vector3();
    protected Vector2 m_OriginalTiling = new Vector2();

    protected Vector2 m_EndOffset = new Vector2();
    protected Vector2 m_RepeatOffset = new Vector2();

    private void Start() {
        // Runs before the renderer check so the starting scale and tiling are captured for the
        // fixed-tile-size path.
        OnUpdateToolData();
        m_Renderer = renderer;
        // Without a renderer, a shared material or a main texture, the component disables itself.
        if (null == m_Renderer || null == m_Renderer.sharedMaterial || null == m_Renderer.sharedMaterial.mainTexture) {
            enabled = false;
            return;
        }
        renderer.material.mainTextureScale = new Vector2(m_fTilingX, m_fTilingY);
        // Reading renderer.material creates a per-renderer instance, which is recorded so
        // OnDestroy can free it.
        AddRuntimeMaterial (renderer.material);
        // r
        float r = m_fOffsetX + m_fTilingX;
        m_RepeatOffset.x = r - (int)r;
        if (m_RepeatOffset.x < 0) {
            m_RepeatOffset.x ++;
        }
        r = m_fOffsetY + m_fTilingY;
        m_RepeatOffset.y = r - (int)r;
        if (m_RepeatOffset.y < 0) {
            m_RepeatOffset.y ++;
        }
        // end offset
        m_EndOffset.x = 1.0f - (m_fTilingX - (int)m_fTilingX + (m_fTilingX - (int)m_fTilingX < 0 ? 1 : 0));
        m_EndOffset.y = 1.0f - (m_fTilingY - (int)m_fTilingY + (m_fTilingY - (int)m_fTilingY < 0 ? 1 : 0));
    }
    
    private void Update() {
        if (null == m_Renderer || null == m_Renderer.sharedMaterial || null == m_Renderer.sharedMaterial.mainTexture) {
            return;
        }
        if (m_bFixedTileSize) {
            // Tiling follows world scale relative to the scale recorded at start; for example,
            // original tiling 1 with scale going from 1 to 2 gives tiling 2. Only axes that
            // actually scroll are adjusted.
            if (m_fScrollSpeedX != 0 && m_OriginalScale.x != 0) { 
                m_fTilingX = m_OriginalTiling.x * (transform.lossyScale.x / m_OriginalScale.x);
            }
            if (m_fScrollSpeedY != 0 && m_OriginalScale.y != 0) { 
                m_fTilingY = m_OriginalTiling.y * (transform.lossyScale.y / m_OriginalScale.y);
            }
            renderer.material.mainTextureScale = new Vector2(m_fTilingX, m_fTilingY);
        }
        // offset       
        m_fOffsetX += RealTime.deltaTime * m_fScrollSpeedX;
        m_fOffsetY += RealTime.deltaTime * m_fScrollSpeedY;

        bool isStop = false;
        // Each axis has its own bound check, but if either one trips, the whole component is
        // disabled and that axis snaps to its end offset.
        if (!m_bRepeat) {
            // repeat offset
            m_RepeatOffset.x += RealTime.deltaTime * m_fScrollSpeedX;
            if (m_RepeatOffset.x < 0 || 1f < m_RepeatOffset.x) {
                m_fOffsetX = m_EndOffset.x;
                enabled = false;
                isStop = true;
            }
            m_RepeatOffset.y += RealTime.deltaTime * m_fScrollSpeedY;
            if (m_RepeatOffset.y < 0 || 1f < m_RepeatOffset.y) {
                m_fOffsetY = m_EndOffset.y;
                enabled = false;
                isStop = true;
            }
        }
        // Written after the stop check so the last frame shows the snapped end offset.
        m_Renderer.material.mainTextureOffset = new Vector2 (m_fOffsetX, m_fOffsetY);

        // Destruction happens only when a non-repeating run stopped during this frame.
        if (isStop && m_bAutoDestruct) {
            DestroyObject (gameObject);
        }
    }

    protected void AddRuntimeMaterial(Material addMaterial) {
        if (null == m_RuntimeMaterials) {
            m_RuntimeMaterials = new List<Material>();
        }
        if (!m_RuntimeMaterials.Contains (addMaterial)) {
            m_RuntimeMaterials.Add (addMaterial);
        }
    }

    /// <summary>
    /// Calling it again re-baselines the scale ratio and tiling used by the fixed-tile-size path.
    /// </summary>
    public void OnUpdateToolData() {
        m_OriginalScale = transform.lossyScale;
        m_OriginalTiling.x = m_fTilingX;
        m_OriginalTiling.y = m_fTilingY;
    }

    void OnDestroy() {
        // Destroys only the materials recorded by AddRuntimeMaterial, then drops the list.
        if (null != m_RuntimeMaterials) {
            foreach ( Material material in m_RuntimeMaterials ) {
                Destroy(material);
            }
            m_RuntimeMaterials = null;
        }
    }
}
