/*
 * Static helpers that rename, activate, find, reparent, move, rotate and scale a plain Transform.
 * SetName and SetActive write only when the value differs.
 */
using UnityEngine;

namespace UI
{
    public static class UITfUtil
    {
        public static void SetName(Transform tf, string name)
        {
            if (tf.name != name)
            {
                tf.name = name;
            }
        }

        public static void SetActive(Transform tf, bool flag)
        {
            if (flag != tf.gameObject.activeSelf)
            {
                tf.gameObject.SetActive(flag);
            }
        }

        public static GameObject FindObject(Transform tf, string path)
        {
            // The path must exist; a missing child makes Find return null, and reading gameObject
            // then throws.
            return tf.Find(path).gameObject;
        }

        public static void SetParent(Transform tf, GameObject parent)
        {
            // worldPositionStays is false, so local values are kept under the new parent.
            tf.SetParent(parent.transform, false);
        }

        public static void SetPos(Transform tf, float x, float y)
        {
            // The two-argument Vector3 places the transform at z 0.
            tf.position = new Vector3(x, y);
        }

        public static void SetPosV3(Transform tf, float x, float y, float z)
        {
            tf.position = new Vector3(x, y, z);
        }

        public static void SetLocalPos(Transform tf, float x, float y)
        {
            tf.localPosition = new Vector3(x, y);
        }

        public static void SetLocalPosV3(Transform tf, float x, float y, float z)
        {
            tf.localPosition = new Vector3(x, y, z);
        }

        public static void SetRotation(Transform tf, float x, float y, float z)
        {
            // Local Euler angles in degrees, relative to the parent.
            tf.localEulerAngles = new Vector3(x, y, z);
        }

        public static void SetScale(Transform tf, float x, float y, float z)
        {
            tf.localScale = new Vector3(x, y, z);
        }
    } 
}
