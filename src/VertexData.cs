/*
 * Serializable plain class holding one array of Vector3 vertex positions.
 */
using UnityEngine;

[System.Serializable]
public class VertexData {
public Vector3[] permaVerts;
}
