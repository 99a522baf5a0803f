/*
 * Static helpers that rename, activate, find, reparent, move, rotate, scale and destroy
 * GameObjects. SetName and SetActive compare first and write only when the value differs.
 */
using UnityEngine;

namespace UI
{
    public static class UIObjUtil
    {
        public static void SetName(GameObject go, string name)
        {
            if (go.name != name)
            {
                go.name = name;
            }
        }

        public static void SetActive(GameObject go, bool flag)
        {
            // Compares activeSelf, not activeInHierarchy, so an object that is inactive only
            // because of a parent still counts as active here.
            if (flag != go.activeSelf)
            {
                go.SetActive(flag);
            }
        }

        public static GameObject FindObject(GameObject go, string path)
        {
            // Returns null for a missing path instead of throwing; the lookup runs twice on
            // success.
            if( go.transform.Find( path ) == null )
            {
                return null;
            }
            return go.transform.Find(path).gameObject;
        }
        public static void SetParent(GameObject go, GameObject parent)
        {
            // With worldPositionStays false, local position, rotation and scale are kept, so the
            // world pose follows the new parent.
            go.transform.SetParent(parent.transform, false);
        }

        public static void SetPos(GameObject go, float x, float y)
        {
            // The two-argument Vector3 sets z to 0.
            go.transform.position = new Vector3(x, y);
        }

        public static void SetPosV3(GameObject go, float x, float y, float z)
        {
            go.transform.position = new Vector3(x, y, z);
        }

        public static void SetLocalPos(GameObject go, float x, float y)
        {
            go.transform.localPosition = new Vector3(x, y);
        }

        public static void SetLocalPosV3(GameObject go, float x, float y, float z)
        {
            go.transform.localPosition = new Vector3(x, y, z);
        }

        public static void SetRotation(GameObject go, float x, float y, float z)
        {
            go.transform.localEulerAngles = new Vector3(x, y, z);
        }
        
        public static void SetScale(GameObject go, float x, float y, float z)
        {
            go.transform.localScale = new Vector3(x, y, z);
        }

        public static void Destroy(GameObject go)
        {
            // Unity's Destroy takes effect at the end of the frame, while
            // DestroyComponentImmediate removes the component at once.
            GameObject.Destroy(go);
        }

        public static void DestroyComponent(Component component)
        {
            GameObject.Destroy(component);
        }

        public static void DestroyComponentImmediate(Component component)
        {
            GameObject.DestroyImmediate(component);
        }
    } 
}
