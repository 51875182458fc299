using System;
using System.Linq;
using System.Text.RegularExpressions;
using Discord.Editing.Components.DrawComponents;
using Discord.Editing.Components.SceneComponents;
using Discord.Editing.Extensions.TransformLockExtensions;
using Discord.Graphics.Utilities.EntityUtilities;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EditingTests
    {
        /// <summary>
        /// Console.WriteLine ends lines with Environment.NewLine, so splitting on '\n' can leave a
        /// trailing '\r'; TrimEnd drops it so the lines match exactly.
        /// </summary>
        private static string[] Lines(string text) => text.Split('\n').Where(x => x.StartsWith("DrawLine")).Select(x => x.TrimEnd()).ToArray();

        /// <summary>
        /// The text is read inside the using block, before Dispose restores the console; the
        /// console is restored even if draw throws.
        /// </summary>
        private static string[] Draw(Action draw)
        {
            using (var console = new ConsoleCapture())
            {
                draw();
                return Lines(console.Text);
            }
        }

        [Fact]
        public void MeshDrawersOutlineEachActiveChildInWorldSpace()
        {
            var root = new GameObject("Outlines");
            var cube = GenerateTintedCubeEntity.Perform(new Vector3(2, 2, 2), Vector3.zero);
            var quad = GenerateQuadMeshEntity.Clockwise.XY(new Vector3(1, 1, 0), Vector3.zero);
            var hexagon = GenerateTintedHexagonEntity.Perform(1f, Vector3.zero);
            // A second quad that is made inactive below; the expected count of four quad lines
            // shows that it draws nothing.
            var hidden = GenerateQuadMeshEntity.Clockwise.XY(new Vector3(1, 1, 0), Vector3.zero);
            foreach (var child in new Component[] { cube, quad, hexagon, hidden }) child.transform.parent = root.transform;
            hidden.gameObject.SetActive(false);
            // Scale and turn are set before the position; the root sits at the origin unturned and
            // unscaled, so the position setter stores the value as the local position unchanged.
            quad.transform.localScale = new Vector3(2, 2, 2);
            quad.transform.localEulerAngles = new Vector3(0, 0, 90);
            quad.transform.position = new Vector3(10, 0, 0);
            cube.transform.localEulerAngles = new Vector3(0, 0, 90);
            cube.transform.position = new Vector3(0, 5, 0);
            hexagon.transform.localEulerAngles = new Vector3(0, 0, 90);
            hexagon.transform.position = new Vector3(0, -5, 0);

            // Each drawer is added to the same root and its OnDrawGizmos is passed as the action,
            // so it runs inside the capture rather than through PlayerLoop.DrawGizmos.
            var cube_lines = Draw(root.AddComponent<DrawCubeMeshes>().OnDrawGizmos);
            var quad_lines = Draw(root.AddComponent<DrawQuadMeshes>().OnDrawGizmos);
            var hexagon_lines = Draw(root.AddComponent<DrawHexagonMeshes>().OnDrawGizmos);

            // Twenty-four cube lines are six faces of four edges each, four are one quad's edges
            // and six are the hexagon's; the tuple gives one failure showing all three counts.
            Assert.Equal((24, 4, 6), (cube_lines.Length, quad_lines.Length, hexagon_lines.Length));
            // The quad's corner (-0.5, -0.5) scaled by 2, turned a quarter and moved by 10 on x.
            Assert.Equal("DrawLine (11.00, -1.00, 0.00) (9.00, -1.00, 0.00) RGBA(1.000, 1.000, 1.000, 1.000)", quad_lines[0].Replace("-0.00", "0.00"));
            // The cube's front face from its first corner, and the right face closed back to its
            // first corner; the hexagon's corners (-1, 0) and (-0.5, 0.87), each turned and moved.
            Assert.StartsWith("DrawLine (1.00, 4.00, -1.00) (-1.00, 4.00, -1.00)", cube_lines[0].Replace("-0.00", "0.00"));
            // Index 23 is the last of the 24 cube lines. Replace turns "-0.00", which turned
            // coordinates can print, into "0.00".
            Assert.StartsWith("DrawLine (1.00, 6.00, 1.00) (1.00, 6.00, -1.00)", cube_lines[23].Replace("-0.00", "0.00"));
            Assert.StartsWith("DrawLine (0.00, -6.00, 0.00) (-0.87, -5.50, 0.00)", hexagon_lines[1].Replace("-0.00", "0.00"));
        }

        [Fact]
        public void CameraBoundsOutlineTurnedMovedAndInactiveCameras()
        {
            var root = new GameObject("Cameras");
            // Orthographic size 1 with aspect 2 gives a half-height of 1 and a half-width of 2;
            // the first corner (-2, -1) turned a quarter becomes (1, -2), and moved by (5, 5)
            // becomes (6, 3).
            var camera = new GameObject("Camera").AddComponent<Camera>();
            camera.orthographicSize = 1;
            camera.aspect = 2;
            camera.transform.parent = root.transform;
            camera.transform.localEulerAngles = new Vector3(0, 0, 90);
            camera.transform.position = new Vector3(5, 5, -10);
            // The camera is deactivated only after it is placed, and its four lines are still
            // expected.
            camera.gameObject.SetActive(false);

            var lines = Draw(root.AddComponent<DrawCameraBounds>().OnDrawGizmos);

            // Corners (-2,-1), (-2,1), (2,1), (2,-1) turned a quarter about the camera.
            Assert.Equal(new[] {
                "DrawLine (6.00, 3.00, -10.00) (4.00, 3.00, -10.00)",
                "DrawLine (4.00, 3.00, -10.00) (4.00, 7.00, -10.00)",
                "DrawLine (4.00, 7.00, -10.00) (6.00, 7.00, -10.00)",
                "DrawLine (6.00, 7.00, -10.00) (6.00, 3.00, -10.00)" },
                lines.Select(x => Regex.Replace(x, @" RGBA.*", "").Replace("-0.00", "0.00")));
        }

        [Fact]
        public void LockRecordsTheLocalTransformAndIsUpdatedAndRemoved()
        {
            var entity = new GameObject("Locked");
            entity.transform.localPosition = new Vector3(1, 2, 3);
            entity.AddLock();
            var transform_lock = entity.GetComponent<TransformLock>();

            // The entity has no parent, so its local and world positions are the same (1, 2, 3).
            Assert.Equal(new Vector3(1, 2, 3), transform_lock.LockedPosition);
            Assert.Equal(Quaternion.identity, transform_lock.LockedRotation);

            entity.transform.localPosition = new Vector3(4, 5, 6);
            entity.transform.localScale = new Vector3(2, 2, 2);
            // Changing the transform alone does not update the lock; the expected values appear
            // only after UpdateLock.
            entity.transform.UpdateLock();

            Assert.Equal((new Vector3(4, 5, 6), new Vector3(2, 2, 2)), (transform_lock.LockedPosition, transform_lock.LockedScale));

            entity.transform.RemoveLock();
            // A zero frame flushes the deferred destroy without advancing Time.time.
            PlayerLoop.Frame(0f);

            Assert.Null(entity.GetComponent<TransformLock>());

            // This time the lock is added through the Transform form and removed through the
            // GameObject form, crossing the two overloads.
            entity.transform.AddLock();
            entity.RemoveLock();
            PlayerLoop.Frame(0f);

            // == goes through Object's operator, which treats a destroyed object as null as well
            // as a missing one.
            Assert.True(entity.GetComponent<TransformLock>() == null);
        }

        [Fact]
        public void UpdateLockWithoutALockThrows()
        {
            var entity = new GameObject("Unlocked");

            // With no lock on the object, both forms of UpdateLock are expected to throw.
            Assert.Throws<NullReferenceException>(() => entity.UpdateLock());
            Assert.Throws<NullReferenceException>(() => entity.transform.UpdateLock());
        }
    }
}
