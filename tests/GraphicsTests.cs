/*
 * xUnit tests for the Discord.Graphics generators: cube, quad and hexagon meshes, UV lists,
 * textures, materials and the entity factories that bundle them. Each test calls a static Perform
 * method or one of its shortcut overloads, then compares names, vertex and index arrays, normals,
 * UVs, shader names and material properties against fixed values. The static index and UV arrays
 * below are shared by several tests, so a change to a generator's winding or corner order has to
 * be reflected there. AssertTrianglesFaceTheirNormals checks that each triangle's winding agrees
 * with the normal stored on its vertices.
 */
using System;
using System.Linq;
using Discord.Graphics.Components.MaterialComponents;
using Discord.Graphics.Components.MeshComponents;
using Discord.Graphics.Data;
using Discord.Graphics.Extensions.Vector3Extensions;
using Discord.Graphics.Utilities.CubeUtilities;
using Discord.Graphics.Utilities.EntityUtilities;
using Discord.Graphics.Utilities.HexagonUtilities;
using Discord.Graphics.Utilities.QuadUtilities;
using Discord.Graphics.Utilities.SpriteUtilities;
using Discord.Graphics.Utilities.StencilMaskUtilities;
using Discord.Graphics.Utilities.TextureUtilities;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class GraphicsTests
    {
        /// <summary>
        /// Two triangles that share the 0–2 diagonal. The anticlockwise form swaps corners 1 and 3,
        /// which reverses the order of both triangles.
        /// </summary>
        private static readonly int[] ClockwiseQuad = { 0, 1, 2, 0, 2, 3 };
        private static readonly int[] AntiClockwiseQuad = { 0, 3, 2, 0, 2, 1 };
        /// <summary>
        /// One UV per quad corner, in vertex order. In the cube test the first corners run
        /// bottom-left, top-left, top-right, bottom-right, which matches (0,0), (0,1), (1,1),
        /// (1,0).
        /// </summary>
        private static readonly Vector2[] QuadUVs = { new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0) };
        /// <summary>
        /// Four triangles over the six hexagon corners: (0,1,2), (0,2,3), (0,3,5), (5,3,4).
        /// </summary>
        private static readonly int[] ClockwiseHexagon = { 0, 1, 2, 0, 2, 3, 0, 3, 5, 5, 3, 4 };

        /// <summary>
        /// Red fill under the generator's default name, which is "texture" as checked in
        /// TextureIsFilledWithTheColour.
        /// </summary>
        private static Texture2D Texture(int width, int height) => GenerateTexture.Perform(width, height, Color.red);

        /// <summary>
        /// Each triangle's corners run clockwise seen from the side its normal points to.
        /// </summary>
        private static void AssertTrianglesFaceTheirNormals(Mesh mesh)
        {
            // a and b are the triangle's two edges out of its first corner. along is the dot
            // product of the normal with a×b, written out component by component. Example: the
            // cube's front triangle (0,-2,-3), (0,2,-3), (2,2,-3) gives a=(0,4,0), b=(2,4,0),
            // a×b=(0,0,-8), and with normal (0,0,-1) the result is 8, which is above 0.
            var vertices = mesh.vertices;
            var triangles = mesh.triangles;
            for (int i = 0; i < triangles.Length; i += 3)
            {
                Vector3 a = vertices[triangles[i + 1]] - vertices[triangles[i]], b = vertices[triangles[i + 2]] - vertices[triangles[i]];
                // Only the first corner's normal is read. This holds because the tests assert that
                // all corners of a face share one normal.
                var normal = mesh.normals[triangles[i]];
                float along = normal.x * (a.y * b.z - a.z * b.y) + normal.y * (a.z * b.x - a.x * b.z) + normal.z * (a.x * b.y - a.y * b.x);
                Assert.True(along > 0, $"triangle {i / 3} of {mesh.name} faces away from its normal");
            }
        }

        [Fact]
        public void CubeMeshHasSixFacesAroundTheOffset()
        {
            // Size (2,4,6) around offset (1,0,0), so the half-extents are (1,2,3) and x spans
            // 0..2, y spans -2..2, z spans -3..3.
            var mesh = GenerateCubeMesh.Perform(new Vector3(2, 4, 6), new Vector3(1, 0, 0));

            Assert.Equal("cube_mesh", mesh.name);
            // 24 = 6 faces × 4 corners. Corners are not shared between faces, so each face carries
            // its own normal.
            Assert.Equal(24, mesh.vertices.Length);
            // Face f uses ClockwiseQuad shifted by 4f. For example, face 1 uses 4,5,6,4,6,7.
            Assert.Equal(Enumerable.Range(0, 6).SelectMany(face => ClockwiseQuad.Select(i => i + 4 * face)), mesh.triangles);
            // Front, back, top, bottom, left, right: four corners each.
            Assert.Equal(new[] { new Vector3(0, 0, -1), new Vector3(0, 0, 1), new Vector3(0, 1, 0), new Vector3(0, -1, 0), new Vector3(-1, 0, 0), new Vector3(1, 0, 0) }
                .SelectMany(normal => Enumerable.Repeat(normal, 4)), mesh.normals);
            // The front face sits at z = -3, and its corners follow the same order as QuadUVs.
            Assert.Equal(new[] { new Vector3(0, -2, -3), new Vector3(0, 2, -3), new Vector3(2, 2, -3), new Vector3(2, -2, -3) }, mesh.vertices.Take(4));
            Assert.Equal(QuadUVs, mesh.uv.Take(4));
            // Face 3 (bottom) maps each QuadUVs entry (u,v) to (1−u,1−v). For example, (0,0)
            // becomes (1,1) and (0,1) becomes (1,0).
            Assert.Equal(new[] { new Vector2(1, 1), new Vector2(1, 0), new Vector2(0, 0), new Vector2(0, 1) }, mesh.uv.Skip(12).Take(4));
            AssertTrianglesFaceTheirNormals(mesh);
            // The bounds are centred on the offset and span the full size.
            Assert.Equal(new Vector3(1, 0, 0), mesh.bounds.center);
            Assert.Equal(new Vector3(2, 4, 6), mesh.bounds.size);
        }

        /// <summary>
        /// Each row gives the plane and the normal that clockwise winding produces: XY faces −Z, XZ
        /// faces +Y, ZY faces +X.
        /// </summary>
        [Theory]
        [InlineData(PlaneType.XY, 0f, 0f, -1f)]
        [InlineData(PlaneType.XZ, 0f, 1f, 0f)]
        [InlineData(PlaneType.ZY, 1f, 0f, 0f)]
        public void QuadAndHexagonMeshesLieInTheirPlane(PlaneType plane, float nx, float ny, float nz)
        {
            var normal = new Vector3(nx, ny, nz);
            // The size also has a component along the normal (6 on z for XY). The off-plane check
            // below shows that component does not lift any vertex out of the plane.
            var quad = GenerateQuadMesh.Perform(plane, RotationType.Clockwise, new Vector3(2, 4, 6), Vector3.zero);
            var hexagon = GenerateHexagonMesh.Perform(plane, RotationType.Clockwise, 2f, Vector3.zero);

            Assert.Equal(("quad_mesh", 4, 6), (quad.name, quad.vertices.Length, quad.triangles.Length));
            Assert.Equal(("hexagon_mesh", 6, 12), (hexagon.name, hexagon.vertices.Length, hexagon.triangles.Length));
            Assert.All(quad.normals.Concat(hexagon.normals), n => Assert.Equal(normal, n));
            // Nothing reaches off the plane, along its normal.
            Assert.All(quad.vertices.Concat(hexagon.vertices), v => Assert.Equal(0f, v.x * nx + v.y * ny + v.z * nz));
            Assert.Equal(ClockwiseQuad, quad.triangles);
            Assert.Equal(ClockwiseHexagon, hexagon.triangles);
            AssertTrianglesFaceTheirNormals(quad);
            AssertTrianglesFaceTheirNormals(hexagon);
            Assert.Equal(QuadUVs, quad.uv);
            // The six UV points all lie 0.5 from (0.5,0.5). They start at (0.25, 0.067) and run
            // through the leftmost point (0, 0.5).
            Assert.Equal(new[] { 0.25f, 0f, 0.25f, 0.75f, 1f, 0.75f }, hexagon.uv.Select(uv => uv.x));
            Assert.Equal(new[] { 0.06698731f, 0.5f, 0.9330127f, 0.9330127f, 0.5f, 0.06698731f }, hexagon.uv.Select(uv => uv.y));
        }

        [Fact]
        public void AntiClockwiseReversesTrianglesAndNormals()
        {
            // The nested Clockwise and AntiClockwise shortcuts fix the rotation and take the plane
            // from the method name.
            var clockwise = GenerateQuadMesh.Clockwise.XY(new Vector3(2, 4, 0), Vector3.zero);
            var anticlockwise = GenerateQuadMesh.AntiClockwise.XY(new Vector3(2, 4, 0), Vector3.zero);
            var hexagon = GenerateHexagonMesh.AntiClockwise.XZ(1f, Vector3.zero);

            Assert.Equal(AntiClockwiseQuad, anticlockwise.triangles);
            // Reversing the winding flips the normal: XY quads face +Z when anticlockwise and −Z
            // when clockwise.
            Assert.Equal(new Vector3(0, 0, 1), anticlockwise.normals[0]);
            Assert.Equal(new Vector3(0, 0, -1), clockwise.normals[0]);
            Assert.Equal(new Vector3(0, -1, 0), hexagon.normals[0]);
            // Each clockwise index i is replaced by 5 − i, which walks the ring backwards. So
            // 0,1,2 becomes 5,4,3.
            Assert.Equal(new[] { 5, 4, 3, 5, 3, 2, 5, 2, 0, 0, 2, 1 }, hexagon.triangles);
            AssertTrianglesFaceTheirNormals(anticlockwise);
            AssertTrianglesFaceTheirNormals(hexagon);
        }

        [Fact]
        public void NormalSignOverloadsIgnoreTheWinding()
        {
            // Normal is overwritten after the entity is built. The meshes below show that the
            // triangles follow Rotation while the normal's sign follows Normal.
            var quad_mesh = GenerateQuadMeshEntity.AntiClockwise.ZY(new Vector3(1, 1, 1), Vector3.zero);
            quad_mesh.Normal = 1;
            var hexagon_mesh = GenerateHexagonMeshEntity.Clockwise.XY(1f, Vector3.zero);
            hexagon_mesh.Normal = -1;

            var quad = GenerateQuadMesh.Perform(quad_mesh);
            var hexagon = GenerateHexagonMesh.Perform(hexagon_mesh);

            Assert.Equal(AntiClockwiseQuad, quad.triangles);
            // ZY with Normal = 1 gives +X, the same as the clockwise default, even though the
            // triangles stay anticlockwise.
            Assert.Equal(new Vector3(1, 0, 0), quad.normals[0]);
            Assert.Equal(ClockwiseHexagon, hexagon.triangles);
            // Clockwise XY with Normal = -1 gives +Z, opposite to the −Z that clockwise XY gives
            // in the theory above.
            Assert.Equal(new Vector3(0, 0, 1), hexagon.normals[0]);
        }

        [Fact]
        public void FlippedUVsMirrorTheNormalOnes()
        {
            var quad = GenerateQuadUVList.Normal();
            var hexagon = GenerateHexagonUVList.Normal();

            // For quads, each flipped list mirrors the normal list entry by entry, and the order
            // of entries is unchanged.
            Assert.Equal(quad.Select(uv => new Vector2(1 - uv.x, uv.y)), GenerateQuadUVList.Perform(UVType.FlippedX));
            Assert.Equal(quad.Select(uv => new Vector2(uv.x, 1 - uv.y)), GenerateQuadUVList.Perform(UVType.FlippedY));
            Assert.Equal(quad.Select(uv => new Vector2(1 - uv.x, 1 - uv.y)), GenerateQuadUVList.Perform(UVType.FlippedXY));
            // Only the first hexagon entry is checked. Mirroring (0.25, 0.067) gives (0.75, 0.067)
            // for X, which is hexagon[5]; (0.25, 0.933) for Y, which is hexagon[2]; and (0.75,
            // 0.933) for both, which is hexagon[3].
            Assert.Equal(hexagon[5], GenerateHexagonUVList.Perform(UVType.FlippedX)[0]);
            Assert.Equal(hexagon[2], GenerateHexagonUVList.Perform(UVType.FlippedY)[0]);
            Assert.Equal(hexagon[3], GenerateHexagonUVList.Perform(UVType.FlippedXY)[0]);
        }

        [Fact]
        public void TextureIsFilledWithTheColour()
        {
            // The name argument replaces the default "texture" name.
            var texture = GenerateTexture.Perform(4, 3, Color.blue, "sea");

            Assert.Equal(("sea", 4, 3), (texture.name, texture.width, texture.height));
            Assert.Equal("texture", Texture(1, 1).name);
            // 4 × 3 = 12 pixels, every one set to the fill colour.
            Assert.Equal(Enumerable.Repeat(Color.blue, 12), texture.GetPixels());
        }

        [Fact]
        public void LockToPlaneZeroesTheAxisOutsideThePlane()
        {
            var value = new Vector3(1, 2, 3);

            // Each plane keeps its two named axes and zeroes the third.
            Assert.Equal(new Vector3(1, 2, 0), value.LockToPlane(PlaneType.XY));
            Assert.Equal(new Vector3(1, 0, 3), value.LockToPlane(PlaneType.XZ));
            Assert.Equal(new Vector3(0, 2, 3), value.LockToPlane(PlaneType.ZY));
        }

        [Fact]
        public void UnknownEnumValuesThrow()
        {
            // 9 is outside the enum's declared values. For RotationType, 0 is used as the
            // undefined value.
            var unknown_plane = (PlaneType)9;

            // Each generator that switches on one of these enums throws NotImplementedException
            // for an undefined value, not a default result.
            Assert.Throws<NotImplementedException>(() => Vector3.zero.LockToPlane(unknown_plane));
            Assert.Throws<NotImplementedException>(() => GenerateQuadVertexList.Perform(unknown_plane, Vector3.zero, Vector3.zero));
            Assert.Throws<NotImplementedException>(() => GenerateHexagonNormalList.Perform(unknown_plane, 1));
            Assert.Throws<NotImplementedException>(() => GenerateQuadIndexList.Perform((RotationType)0));
            Assert.Throws<NotImplementedException>(() => GenerateHexagonUVList.Perform((UVType)9));
            Assert.Throws<NotImplementedException>(() => GenerateSpriteMaterial.Perform(Texture(1, 1), (SpriteType)9));
        }

        [Fact]
        public void TintedCubeMaterialHoldsTheDefaults()
        {
            var material = GenerateTintedCubeMaterial.Perform();

            Assert.Equal("Discord/Cube/Tinted", material.shader.name);
            Assert.Equal(Color.white, material.GetColor("_Tint"));
            Assert.Equal(Color.white, material.GetColor("_Fill"));
            Assert.Equal(Color.black, material.GetColor("_OutlineColor"));
            // The default outline size is 0.01. The tinted cube and hexagon entities start with
            // this same value.
            Assert.Equal(0.01f, material.GetFloat("_OutlineSize"));
        }

        [Fact]
        public void TexturedCubeMaterialTakesSixTexturesInFaceOrder()
        {
            // Widths 1 to 6 give six textures that differ from one another.
            var textures = Enumerable.Range(1, 6).Select(i => Texture(i, 1)).ToArray();
            var material = GenerateTexturedCubeMaterial.Perform(textures);
            var defaults = GenerateTexturedCubeMaterial.Perform();

            Assert.Equal("Discord/Cube/Textured", material.shader.name);
            // The input array maps to properties in the order Top, Bottom, Left, Right, Front,
            // Back. This differs from the mesh's face order, which is front, back, top, bottom,
            // left, right.
            Assert.Equal(textures, new[] { "_Top", "_Bottom", "_Left", "_Right", "_Front", "_Back" }.Select(material.GetTexture));
            // With no arguments, the generator supplies its own textures; the left one starts with
            // a green pixel.
            Assert.Equal(Color.green, ((Texture2D)defaults.GetTexture("_Left")).GetPixels()[0]);
            // Any count other than six is rejected. Here five textures throw ArgumentException.
            Assert.Throws<ArgumentException>(() => GenerateTexturedCubeMaterial.Perform(textures.Take(5).ToArray()));
        }

        [Fact]
        public void TintedHexagonMaterialWritesEachValue()
        {
            // The arguments are, in order: tint, fill, outline colour, outline size.
            var material = GenerateTintedHexagonMaterial.Perform(Color.blue, Color.green, Color.red, 0.2f);
            var defaults = GenerateTintedHexagonMaterial.Perform();
            var hexagon = GenerateTintedHexagonEntity.Perform(1f, Vector3.zero);
            hexagon.OutlineColor = Color.yellow;

            Assert.Equal("Discord/Hexagon/Tinted", material.shader.name);
            Assert.Equal((Color.blue, Color.green, Color.red, 0.2f),
                (material.GetColor("_Tint"), material.GetColor("_Fill"), material.GetColor("_OutlineColor"), material.GetFloat("_OutlineSize")));
            Assert.Equal(Color.black, defaults.GetColor("_OutlineColor"));
            // The entity overload reads the entity's OutlineColor, so a change made after the
            // entity is built still reaches the new material.
            Assert.Equal(Color.yellow, GenerateTintedHexagonMaterial.Perform(hexagon).GetColor("_OutlineColor"));
        }

        /// <summary>
        /// The cutoff flag decides whether _Threshold is written. The masked flag decides whether
        /// _Mask is written.
        /// </summary>
        [Theory]
        [InlineData(SpriteType.Tinted, "Discord/Sprite/Tinted", false, false)]
        [InlineData(SpriteType.TintedMasked, "Discord/Sprite/Tinted-Masked", false, true)]
        [InlineData(SpriteType.Cutoff, "Discord/Sprite/Cutoff", true, false)]
        [InlineData(SpriteType.CutoffMasked, "Discord/Sprite/Cutoff-Masked", true, true)]
        public void SpriteMaterialUsesItsTypesShader(SpriteType type, string shader, bool cutoff, bool masked)
        {
            var texture = Texture(2, 2);
            var material = GenerateSpriteMaterial.Perform(texture, type);
            var sprite = GenerateSpriteEntity.Perform(texture, type);
            sprite.Tint = Color.blue;
            sprite.Mask = 3;
            // The property name AlphaThrehold is used as declared.
            sprite.AlphaThrehold = 0.5f;
            var from_sprite = GenerateSpriteMaterial.Perform(sprite);

            Assert.Equal(shader, material.shader.name);
            Assert.Equal(("sprite_material", texture, Color.white), (material.name, material.mainTexture, material.GetColor("_Tint")));
            Assert.Equal((new Vector2(0, 0), new Vector2(1, 1)), (material.mainTextureOffset, material.mainTextureScale));
            // Built from a texture and type, cutoff shaders get a threshold of 1. Other shaders
            // leave it at 0.
            Assert.Equal(cutoff ? 1f : 0f, material.GetFloat("_Threshold"));
            Assert.Equal(Color.blue, from_sprite.GetColor("_Tint"));
            // Built from the entity, the 0.5 threshold reaches only cutoff shaders and the mask of
            // 3 reaches only masked shaders. Other shaders read 0.
            Assert.Equal(cutoff ? 0.5f : 0f, from_sprite.GetFloat("_Threshold"));
            Assert.Equal(masked ? 3 : 0, from_sprite.GetInt("_Mask"));
        }

        [Fact]
        public void StencilMaskMaterialWritesTheMaskWhenGiven()
        {
            Assert.Equal("Discord/Stencil-Mask", GenerateStencilMaskMaterial.Perform().shader.name);
            // The overload without a value leaves _Mask unset. The overload with a value writes
            // it.
            Assert.Equal(5, GenerateStencilMaskMaterial.Perform(5).GetInt("_Mask"));
        }

        [Theory]
        [InlineData(RotationType.Clockwise)]
        [InlineData(RotationType.AntiClockwise)]
        public void MeshEntitiesHoldTheirHiddenMeshAndValues(RotationType rotation)
        {
            var cube = GenerateCubeMeshEntity.Perform(new Vector3(1, 2, 3), new Vector3(0, 1, 0));
            var quad = GenerateQuadMeshEntity.Perform(PlaneType.XZ, rotation, new Vector3(2, 0, 2), Vector3.zero);
            var hexagon = GenerateHexagonMeshEntity.Perform(PlaneType.ZY, rotation, 3f, Vector3.zero);

            Assert.Equal(("Cube-Mesh", new Vector3(1, 2, 3), new Vector3(0, 1, 0)), (cube.name, cube.Size, cube.Offset));
            // With no override, Normal equals the rotation's integer value, which is why
            // overwriting it in NormalSignOverloadsIgnoreTheWinding changes the normal's sign.
            Assert.Equal(("Quad-Mesh", PlaneType.XZ, rotation, (int)rotation), (quad.name, quad.Plane, quad.Rotation, quad.Normal));
            Assert.Equal(("Hexagon-Mesh", PlaneType.ZY, (int)rotation, 3f), (hexagon.name, hexagon.Plane, hexagon.Normal, hexagon.Size));
            // The generated mesh is kept in a MeshFilter hidden in the inspector, and sharedMesh
            // holds the built geometry.
            Assert.Equal(HideFlags.HideInInspector, cube.GetComponent<MeshFilter>().hideFlags);
            Assert.Equal(24, cube.GetComponent<MeshFilter>().sharedMesh.vertices.Length);
            Assert.Equal(rotation == RotationType.Clockwise ? ClockwiseQuad : AntiClockwiseQuad, quad.GetComponent<MeshFilter>().sharedMesh.triangles);
            // Hexagon vertex 1 sits the full size from the centre, along the negative of the
            // plane's first-named axis. For ZY with size 3 that is (0,0,-3), matching UV 1 at (0,
            // 0.5).
            Assert.Equal(new Vector3(0, 0, -3), hexagon.GetComponent<MeshFilter>().sharedMesh.vertices[1]);
        }

        [Fact]
        public void CubeEntitiesCarryMaterialAndComponent()
        {
            var tinted = GenerateTintedCubeEntity.Perform(new Vector3(1, 1, 1), Vector3.zero);
            var textured = GenerateTexturedCubeEntity.Perform(new Vector3(1, 1, 1), Vector3.zero);
            var tinted_renderer = tinted.GetComponent<MeshRenderer>();
            var textured_material = textured.GetComponent<MeshRenderer>().sharedMaterial;

            Assert.Equal(("Tinted-Cube", "Discord/Cube/Tinted"), (tinted.name, tinted_renderer.sharedMaterial.shader.name));
            // Tinted cubes neither cast nor receive shadows.
            Assert.Equal((false, UnityEngine.Rendering.ShadowCastingMode.Off), (tinted_renderer.receiveShadows, tinted_renderer.shadowCastingMode));
            Assert.Equal((Color.white, Color.white, Color.black, 0.01f), (tinted.Tint, tinted.Fill, tinted.OutlineColor, tinted.OutlineSize));
            Assert.NotNull(tinted.GetComponent<CubeMesh>());
            Assert.Equal("Textured-Cube", textured.name);
            Assert.Equal(HideFlags.HideInInspector, textured.GetComponent<MeshRenderer>().hideFlags);
            // The entity's six texture properties match the material's six slots, compared in the
            // same Top to Back order.
            Assert.Equal(new Texture[] { textured.Top, textured.Bottom, textured.Left, textured.Right, textured.Front, textured.Back },
                new[] { "_Top", "_Bottom", "_Left", "_Right", "_Front", "_Back" }.Select(textured_material.GetTexture));
        }

        [Fact]
        public void TintedHexagonEntitiesLieOnTheirPlane()
        {
            // The default Perform builds on XY. The XZ shortcut chooses the other plane.
            var xy = GenerateTintedHexagonEntity.Perform(2f, Vector3.zero);
            var xz = GenerateTintedHexagonEntity.XZ(2f, Vector3.zero);

            Assert.Equal(PlaneType.XY, xy.GetComponent<HexagonMesh>().Plane);
            Assert.Equal(PlaneType.XZ, xz.GetComponent<HexagonMesh>().Plane);
            // XZ with size 2 puts vertex 1 at −2 on x, following the same rule as the ZY hexagon
            // above.
            Assert.Equal(new Vector3(-2, 0, 0), xz.GetComponent<MeshFilter>().sharedMesh.vertices[1]);
            Assert.Equal("Discord/Hexagon/Tinted", xz.GetComponent<MeshRenderer>().sharedMaterial.shader.name);
            Assert.Equal((Color.black, 0.01f, UVType.Normal), (xy.OutlineColor, xy.OutlineSize, xy.UV));
        }

        [Fact]
        public void CutoffSpriteIsATextureSizedQuad()
        {
            // A 4 × 2 texture gives a quad of size (4,2,0) on XY. Vertex 2 is the top-right
            // corner, at half the size: (2,1,0).
            var texture = Texture(4, 2);
            var sprite = GenerateSpriteEntity.Cutoff(texture);
            var material = sprite.GetComponent<MeshRenderer>().sharedMaterial;
            var quad = sprite.GetComponent<QuadMesh>();

            Assert.Equal("Sprite", sprite.name);
            Assert.Equal((PlaneType.XY, new Vector3(4, 2, 0)), (quad.Plane, quad.Size));
            Assert.Equal(new Vector3(2, 1, 0), sprite.GetComponent<MeshFilter>().sharedMesh.vertices[2]);
            Assert.Equal(("Discord/Sprite/Cutoff", 1f, texture), (material.shader.name, material.GetFloat("_Threshold"), material.mainTexture));
            // A Cutoff sprite starts with threshold 1 and mask 0.
            Assert.Equal((SpriteType.Cutoff, texture, 1f, 0), (sprite.Type, sprite.Texture, sprite.AlphaThrehold, sprite.Mask));
            // The TintedMasked shortcut selects the masked tinted shader.
            Assert.Equal("Discord/Sprite/Tinted-Masked", GenerateSpriteEntity.TintedMasked(texture).GetComponent<MeshRenderer>().sharedMaterial.shader.name);
        }

        [Fact]
        public void StencilMaskEntitiesStartAtTwo()
        {
            var hexagon = GenerateStencilMaskEntity.Hexagon(1f);
            var quad = GenerateStencilMaskEntity.Quad(new Vector3(1, 1, 0));

            // Both stencil shapes start with Value 2.
            Assert.Equal(("Stencil-Hexagon", 2), (hexagon.name, hexagon.Value));
            Assert.Equal(("Stencil-Quad", 2), (quad.name, quad.Value));
            Assert.NotNull(hexagon.GetComponent<HexagonMesh>());
            Assert.Equal("Discord/Stencil-Mask", quad.GetComponent<MeshRenderer>().sharedMaterial.shader.name);
        }
    }
}
