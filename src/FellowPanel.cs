/*
 * An empty panel type that adds nothing to PanelBase's own behavior.
 */
using ShjxResLoader;
using SHJXCORE;
using UnityEngine;

public class FellowPanel : PanelBase {}
