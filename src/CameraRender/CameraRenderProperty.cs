/*
 * Holds camera setup values for head, half-body and full-body framings: a position, a rotation, an
 * orthographic size defaulting to 8.5 and a projection flag for each. Unity serializes them as
 * public MonoBehaviour fields, and this component has no behaviour of its own.
 */
using UnityEngine;

namespace CameraRender
{
    public class CameraRenderProperty : MonoBehaviour
    {
        //头部，半身，全身三个相机数据
        public Vector3 HeadCameraPos = Vector3.zero;
        public Quaternion HeadCameraRot = Quaternion.identity;
        public float HeadCameraOrthoGraphicSize = 8.5f;
        public Vector3 HalfCameraPos = Vector3.zero;
        public Quaternion HalfCameraRot = Quaternion.identity;
        public float HalfCameraOrthoGraphicSize = 8.5f;
        public Vector3 FullCameraPos = Vector3.zero;
        public Quaternion FullCameraRot = Quaternion.identity;
        public float FullCameraOrthoGraphicSize = 8.5f;

        public bool HeadCameraIsProjection = false;     //正交相机的标志位
        public bool HalfCameraIsProjection = false;     //正交相机的标志位
        public bool FullCameraIsProjection = false;     //正交相机的标志位
    }
}
