using UnityEngine;

// The `nail` scene, a nail shape to morph: model "Nail(Clone)" whose child "Nail" skins a grid, origin and target objects, ShapeMaskController "ShapeMask".
public static class NailScene
{
    public static void Build(string[] args)
    {
        GameObject model = new GameObject("Nail(Clone)");
        model.transform.position = new Vector3(2f, 1f, 0f);
        GameObject nail = new GameObject("Nail", typeof(SkinnedMeshRenderer));
        nail.transform.SetParent(model.transform, false);
        nail.GetComponent<SkinnedMeshRenderer>().sharedMesh = Grid(5, 3, 0.5f);
        ShapeMaskController c = new GameObject("ShapeMask").AddComponent<ShapeMaskController>();
        c.modelGO = model;
        c.originGO = Part("Origin", Vector3.zero);
        // Init gives the target the origin's mesh: its place makes its vertices differ (0.3 higher).
        c.targetGO = Part("Target", new Vector3(2f, 1.3f, 0f));
        Runner.RunFrames(1);
    }

    static GameObject Part(string name, Vector3 position)
    {
        GameObject go = new GameObject(name, typeof(MeshFilter), typeof(MeshRenderer), typeof(MeshCollider), typeof(ShapeMaskData));
        go.transform.position = position;
        return go;
    }

    // cols x rows vertices, step apart, centred on the origin, numbered left to right then bottom to top.
    public static Mesh Grid(int cols, int rows, float step)
    {
        Vector3[] v = new Vector3[cols * rows];
        int[] tri = new int[(cols - 1) * (rows - 1) * 6];
        for (int y = 0, k = 0; y < rows; y++)
            for (int x = 0; x < cols; x++)
            {
                int i = y * cols + x;
                v[i] = new Vector3((x - (cols - 1) / 2f) * step, (y - (rows - 1) / 2f) * step, 0f);
                if (x == cols - 1 || y == rows - 1) continue;
                foreach (int d in new[] { 0, cols, 1, 1, cols, cols + 1 }) tri[k++] = i + d;
            }
        return new Mesh { name = "Grid", vertices = v, triangles = tri };
    }
}
