/*
 * Copies mesh data from one mesh to another, attribute by attribute. Clone overwrites an existing
 * destination mesh, then uploads it with markNoLongerReadable true, so its CPU-side data is
 * released. CloneReadableMesh builds a new mesh with the source's name and bounds and keeps it
 * readable. Both copy each vertex channel only when the source array is non-empty, rebuild blend
 * shapes frame by frame, and set triangles last so indices refer to vertices already present.
 * CloneUnreadableMesh instead duplicates the mesh through Instantiate without reading its arrays.
 */
using UnityEngine;

public class MeshTools
{
    public static Mesh CloneUnreadableMesh(Mesh mesh)
    {
        var m = GameObject.Instantiate(mesh);
        return m;
    }

    public static void Clone(Mesh srcMesh, Mesh destMesh)
    {
        // Taken from the source so the blend-shape buffers below match the vertices copied to
        // destMesh.
        var vCount = srcMesh.vertexCount;

        // Drop destMesh's old indices so they cannot exceed the new vertex count.
        destMesh.triangles = new int[0];

        destMesh.vertices = srcMesh.vertices;

        var normals = srcMesh.normals;
        // nCount and tCount only record whether the source has normals and tangents; they decide
        // whether blend-shape normal and tangent deltas are requested.
        int nCount = 0;
        if (normals != null && normals.Length > 0)
        {
            nCount = normals.Length;
            destMesh.normals = normals;
        }

        var tangents = srcMesh.tangents;
        int tCount = 0;
        if (tangents != null && tangents.Length > 0)
        {
            tCount = tangents.Length;
            destMesh.tangents = tangents;
        }

        var colors = srcMesh.colors;
        if (colors != null && colors.Length > 0)
        {
            destMesh.colors = colors;
        }

        var uvs = srcMesh.uv;
        if (uvs != null && uvs.Length > 0)
        {
            destMesh.uv = uvs;
        }

        var uv2s = srcMesh.uv2;
        if (uv2s != null && uv2s.Length > 0)
        {
            destMesh.uv2 = uv2s;
        }

        var uv3s = srcMesh.uv3;
        if (uv3s != null && uv3s.Length > 0)
        {
            destMesh.uv3 = uv3s;
        }

        var uv4s = srcMesh.uv4;
        if (uv4s != null && uv4s.Length > 0)
        {
            destMesh.uv4 = uv4s;
        }

        var bindposes = srcMesh.bindposes;
        if (bindposes != null && bindposes.Length > 0)
        {
            destMesh.bindposes = bindposes;
        }

        var boneWeights = srcMesh.boneWeights;
        if (boneWeights != null && boneWeights.Length > 0)
        {
            destMesh.boneWeights = boneWeights;
        }

        // If the source has no blend shapes, destMesh keeps whatever shapes it already had;
        // otherwise they are cleared and rebuilt.
        if (srcMesh.blendShapeCount > 0)
        {
            destMesh.ClearBlendShapes();
            for (var i = 0; i < srcMesh.blendShapeCount; ++i)
            {
                var name = srcMesh.GetBlendShapeName(i);
                var frameCount = srcMesh.GetBlendShapeFrameCount(i);
                for (var j = 0; j < frameCount; ++j)
                {
                    // Fresh buffers are made for each frame, each vCount long. For example, with
                    // 100 vertices, normals but no tangents, dv and dn hold 100 entries and dt is
                    // null, so only position and normal deltas are read and added.
                    Vector3[] dv = new Vector3[vCount];
                    Vector3[] dn = (nCount == 0) ? null : new Vector3[vCount];
                    Vector3[] dt = (tCount == 0) ? null : new Vector3[vCount];

                    srcMesh.GetBlendShapeFrameVertices(i, j, dv, dn, dt);

                    // Frames are added in source order, which keeps each shape's frame weights in
                    // the ascending order AddBlendShapeFrame expects.
                    var blendWeight = srcMesh.GetBlendShapeFrameWeight(i, j);

                    destMesh.AddBlendShapeFrame(name, blendWeight, dv, dn, dt);
                }
            }
        }

        // The submesh count is set before any SetTriangles call, since each index i must already
        // exist on destMesh.
        destMesh.subMeshCount = srcMesh.subMeshCount;
        for (var i = 0; i < srcMesh.subMeshCount; ++i)
        {
            destMesh.SetTriangles(srcMesh.GetTriangles(i), i);
        }

        // Passing true frees the CPU copy, so destMesh can no longer be read back, for example as
        // a source for these methods.
        destMesh.UploadMeshData(true);
    }

    public static Mesh CloneReadableMesh(Mesh mesh)
    {
        Mesh m = new Mesh();

        m.name = mesh.name;

        m.bounds = mesh.bounds;

        var vCount = mesh.vertexCount;

        m.vertices = mesh.vertices;

        var normals = mesh.normals;
        int nCount = 0;
        if (normals != null && normals.Length > 0)
        {
            nCount = normals.Length;
            m.normals = normals;
        }

        var tangents = mesh.tangents;
        int tCount = 0;
        if (tangents != null && tangents.Length > 0)
        {
            tCount = tangents.Length;
            m.tangents = tangents;
        }

        var colors = mesh.colors;
        if (colors != null && colors.Length > 0)
        {
            m.colors = colors;
        }

        var uvs = mesh.uv;
        if (uvs != null && uvs.Length > 0)
        {
            m.uv = uvs;
        }

        var uv2s = mesh.uv2;
        if (uv2s != null && uv2s.Length > 0)
        {
            m.uv2 = uv2s;
        }

        var uv3s = mesh.uv3;
        if (uv3s != null && uv3s.Length > 0)
        {
            m.uv3 = uv3s;
        }

        var uv4s = mesh.uv4;
        if (uv4s != null && uv4s.Length > 0)
        {
            m.uv4 = uv4s;
        }

        var bindposes = mesh.bindposes;
        if (bindposes != null && bindposes.Length > 0)
        {
            m.bindposes = bindposes;
        }

        var boneWeights = mesh.boneWeights;
        if (boneWeights != null && boneWeights.Length > 0)
        {
            m.boneWeights = boneWeights;
        }

        if (mesh.blendShapeCount > 0)
        {
            m.ClearBlendShapes();
            for (var i = 0; i < mesh.blendShapeCount; ++i)
            {
                var name = mesh.GetBlendShapeName(i);
                var frameCount = mesh.GetBlendShapeFrameCount(i);
                for (var j = 0; j < frameCount; ++j)
                {
                    Vector3[] dv = new Vector3[vCount];
                    Vector3[] dn = (nCount == 0) ? null : new Vector3[vCount];
                    Vector3[] dt = (tCount == 0) ? null : new Vector3[vCount];

                    mesh.GetBlendShapeFrameVertices(i, j, dv, dn, dt);

                    var blendWeight = mesh.GetBlendShapeFrameWeight(i, j);

                    m.AddBlendShapeFrame(name, blendWeight, dv, dn, dt);
                }
            }
        }

        m.subMeshCount = mesh.subMeshCount;
        for (var i = 0; i < mesh.subMeshCount; ++i)
        {
            m.SetTriangles(mesh.GetTriangles(i), i);
        }

        // Passing false keeps the arrays readable, so the result can itself be passed to these
        // copy methods.
        m.UploadMeshData(false);

        return m;
    }
}
