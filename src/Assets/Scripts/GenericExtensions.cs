// MorphMesh, NineGridBox and MeshBuilder import this namespace; nothing they call lives in it.
namespace GenericExtensions {
}
