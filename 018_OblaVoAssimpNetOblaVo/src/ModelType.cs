namespace OblaVo.AssimpNet.OblaVo
{
    /// <summary>
    /// Model formats by their export format id. Ids that start with a digit carry a leading underscore.
    /// </summary>
    public enum ModelType
    {
        none,
        _3ds,
        collada,
        obj,
        objnomtl,
        gltf,
        gltf2,
        glb,
        glb2,
        fbx,
        fbxa,
        stl,
        stlb,
        ply,
        plyb
    }
}
