/*
 * Holds a serializable array of joint and parent object pairs, and Start sets that array to null
 * when the component starts.
 */
using UnityEngine;

public class PhysicsManager : MonoBehaviour {
    [System.Serializable]
    public class ConnectBone {
        public GameObject joint;
        public GameObject parent;

        /// <summary>
        /// Both arguments default to null, so an empty pair can be built with no arguments.
        /// </summary>
        public ConnectBone(GameObject j = null, GameObject p = null) {
            joint = j;
            parent = p;
        }
    }
    public ConnectBone[] connect_bone_list;

    public void Start () {
        connect_bone_list = null;
    }
}
