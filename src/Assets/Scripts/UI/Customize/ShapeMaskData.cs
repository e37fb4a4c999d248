/*
 * Holds one mesh's vertex data for editing shape handles and writes the edited vertices back to
 * the mesh and its collider. Init must run before any other method, because it creates the lists
 * that GetLimit, AdjustVertices and RefreshMesh read. AdjustVertices moves one group of vertices
 * to a world point, and RefreshMesh then pushes the list vert to the mesh. GetLimit scans pos on
 * its own and records the extremes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShapeMaskData : MonoBehaviour
{
    [HideInInspector]
    public bool initialized = false;
    [HideInInspector]
    public MeshFilter meshFilter;

    [HideInInspector]
    public List<Vector3> vert;
    [HideInInspector]
    public List<Vector3> pos;
    [HideInInspector]
    public List<Vector3> oriPos; //位置原数据
    [HideInInspector]
    public List<List<int>> allvertIndex;
    [HideInInspector]
    public Vector2 minPos;
    [HideInInspector]
    public Vector2 maxPos;
    [HideInInspector]
    public Vector2 minPosIndex;
    [HideInInspector]
    public Vector2 maxPosIndex;

    /// <summary>
    /// Looks up the MeshFilter only if none is set, and replaces every list with a new empty one,
    /// so earlier data is dropped; it returns this so the call can be chained.
    /// </summary>
    public ShapeMaskData Init()
    {
        if (meshFilter == null)
        {
            meshFilter = gameObject.GetComponent<MeshFilter>();
        }
        oriPos = new List<Vector3>();
        pos = new List<Vector3>();
        vert = new List<Vector3>();
        allvertIndex = new List<List<int>>();

        return this;
    }

    public void GetLimit()
    {
        // The ±9999 start values are sentinels; if pos is empty, minPos and maxPos keep them and
        // the index fields keep their previous values.
        minPos = new Vector2(9999, 9999);
        maxPos = new Vector2(-9999, -9999);

        for (int i = 0; i < pos.Count; i++)
        {
            if (pos[i].x < minPos.x)
            {
                minPos.x = pos[i].x;
                // Indices are stored as floats; for x values 3, 1 and 5 the scan ends with
                // minPos.x = 1 at index 1 and maxPos.x = 5 at index 2.
                minPosIndex.x = i;
            }

            if (pos[i].x > maxPos.x)
            {
                maxPos.x = pos[i].x;
                maxPosIndex.x = i;
            }

            if (pos[i].y < minPos.y)
            {
                minPos.y = pos[i].y;
                minPosIndex.y = i;
            }

            if (pos[i].y > maxPos.y)
            {
                maxPos.y = pos[i].y;
                maxPosIndex.y = i;
            }
        }
    }

    /// <summary>
    /// The parameter pos hides the field pos; allvertIndex[index] lists vertex indices that all
    /// receive the same local-space point, and an index out of range throws.
    /// </summary>
    public void AdjustVertices(Vector3 pos, int index) {
        List<int> changes = allvertIndex[index];
        for (int i = 0, max = changes.Count; i < max; i++) {
            vert[changes[i]] = this.transform.InverseTransformPoint(pos);
        }

    }

    public void RefreshMesh() {
        meshFilter.mesh.SetVertices(vert);
        meshFilter.mesh.RecalculateBounds();
        //mesh/collider刷新
        Collider col = this.GetComponent<Collider>();
        if (col is MeshCollider) {
            ((MeshCollider)col).sharedMesh = null;
            ((MeshCollider)col).sharedMesh = meshFilter.mesh;
        }
    }


}
