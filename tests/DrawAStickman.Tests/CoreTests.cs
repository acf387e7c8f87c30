/*
 * These xUnit tests check the game's core data and messaging code. The first test builds a sprite
 * sheet, an element, a drawing and a level, and writes each one as a gzip-compressed .bin asset
 * through BinaryLoader's Write methods. It then reads each asset back with fresh loaders and
 * compares JSON serializations, so any field the binary format drops or alters fails the
 * assertion. The second test checks that MessengerHub routes a published message only by its type
 * and name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using Xunit;

namespace DrawAStickman.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Comparing JSON text compares all serialized public state, so the asserts do not depend
        /// on Equals overrides in the model classes.
        /// </summary>
        static string Json(object value) => JsonConvert.SerializeObject(value);

        /// <summary>
        /// Deep copy through a JSON round trip, so edits to the copy never reach the template
        /// object that is written separately.
        /// </summary>
        static T Clone<T>(T value) => JsonConvert.DeserializeObject<T>(Json(value));

        // Writes a .bin asset the way the build's converter does: gzip around BinaryLoader's Write method.
        static void WriteAsset(string name, Action<BinaryWriter> write)
        {
            // CreateDirectory does nothing if the folder already exists.
            var assets = Path.Combine(AppContext.BaseDirectory, "Assets");
            Directory.CreateDirectory(assets);
            // File.Create overwrites any earlier file. The writer is disposed first, which flushes
            // into the gzip stream; the gzip stream is disposed second, which writes its trailer.
            // Without both disposals the file would be cut short.
            using (var gzip = new GZipStream(File.Create(Path.Combine(assets, name + ".bin")), CompressionMode.Compress))
            using (var writer = new BinaryWriter(gzip))
                write(writer);
        }

        /// <summary>
        /// Every field gets a different non-default value, so a field that is skipped or swapped
        /// during the round trip changes the JSON.
        /// </summary>
        static Frame NewFrame(short index) => new Frame { Index = index, Active = true, Alpha = 200, Rotate = 0.5f, Scale = 2, X = 10, Y = 20, Width = 30, Height = 40, TranslateX = 1.5f };

        [Fact]
        public void LevelElementDrawingAndSpriteSheetReadBackAsWritten()
        {
            // These are static settings, so they stay set for any other test running in the same
            // process.
            Screen.Scale = 1;
            Game.Activity = new AndroidGameActivity();
            var loader = new BinaryLoader();

            var sheet = new SpriteSheet { File = "coretest_sheet" };
            sheet.Tiles["pencil"] = new SpriteTile { File = "pencil", Sheet = "coretest_sheet", Trimmed = true, Frame = new Rectangle(1, 2, 3, 4), SpriteSourceSize = new Rectangle(5, 6, 7, 8), SourceSize = new Vector2(9, 10) };

            var sprite = new Sprite { Name = "button", Type = "image", Text = "start", X = 100, Y = 50, Width = 64, Height = 32, TextColor = Color.Red, FontSize = FontSize.Large, TextAlignment = HorizontalAlignment.Center, ClickState = new GlobalEvent { Index = 1, Name = "startlevel", Type = "level" } };
            // Frame keys 0 and 2 are used, so the sparse key 2 also checks that dictionary keys
            // survive the round trip.
            sprite.Frames[0] = NewFrame(0);
            var trigger = new Trigger { Type = "touch", State = "walk", Callback = "onwalk", MaxFrame = 3 };
            trigger.Parameters.Add("fast");
            trigger.Frames[2] = NewFrame(2);
            // Weight is null, which checks that a missing value reads back as null rather than as
            // a default number.
            var elementState = new ElementState { Name = "default", AIType = "pathPoints", AIPrefix = "", HitState = "hit", OnPathEnd = "loop", LoopCount = 2, MaxFrame = 5, Speed = 3, Weight = null, Perception = 4 };
            elementState.Sprites.Add(sprite);
            elementState.Triggers.Add(trigger);
            elementState.Events.Add(new Event { Type = "fire", MaxFrame = 1 });
            elementState.GlobalEvents[0] = new GlobalEvent { Index = 0, Name = "done", Type = "state" };
            elementState.CollisionBounds.Add(new Dictionary<int, Frame> { [0] = NewFrame(0) });
            elementState.Sounds[1] = new Sound { Index = 1, File = "pop" };
            elementState.ItemClickBounds.Add(new ItemClickBound { Type = "door", State = "open", DestinationLeftX = 5, DestinationRightY = 6 });
            var element = new Element { Name = "bunny", JSONFile = "coretest_element", Width = 120, Height = 80, MinScale = 0.5f, MaxScale = 3, Moves = true };
            element.States.Add(elementState);

            var drawingState = new DrawingState { Name = "default", PencilImage = "pencil", LoopCount = 1, AllowUserWalk = true };
            drawingState.Frames[0] = new DrawingFrame { Index = 0, Alpha = 9, Delete = false, LockPoint = "feet", TopLeftX = 1, BottomRightY = 2 };
            drawingState.Triggers.Add(trigger);
            drawingState.GlobalEvents[0] = new GlobalEvent { Index = 0, Name = "drawn", Type = "drawing" };
            var drawing = new Drawing { Name = "stickman", Type = "stickman", JSONFile = "coretest_drawing", HasFeet = true, CollisionType = "box" };
            drawing.States.Add(drawingState);

            var level = new Level { Name = "coretest_level", Width = 2048, Height = 768, Music = "happy" };
            level.Pencils.Add("fire");
            level.Sprites.Add(sprite);
            level.CollisionBounds.Add(new RectangleF(0, 700, 2048, 68));
            level.SpawnPoints.Add(new RectangleF(10, 20, 30, 40));
            level.OutOfBounds.Add(new RectangleF(-100, 0, 100, 768));
            level.SoundsToLoad.Add("pop");
            level.TiledImagesToLoad.Add("grass");
            // The clone keeps the placement-only values (name, position, scale, path points) out
            // of the element template written as coretest_element.
            var placed = Clone(element);
            placed.Name = "bunny1"; placed.Type = "enemy"; placed.StartState = "default"; placed.Rotate = 0.25f;
            placed.X = placed.StartX = 300; placed.Y = placed.StartY = 400; placed.ScaleX = placed.ScaleY = 1.5f;
            placed.PathPoints.Add(new PathPoint(310, 410, "jump"));
            level.Elements.Add(placed);
            // A second copy marked UIElement goes into the separate UIElements list, so both lists
            // are checked.
            var placedUI = Clone(placed);
            placedUI.UIElement = true;
            level.UIElements.Add(placedUI);
            var placedDrawing = Clone(drawing);
            placedDrawing.Name = "hero"; placedDrawing.StartX = 5; placedDrawing.StartY = 6; placedDrawing.StartWidth = 70; placedDrawing.StartHeight = 80; placedDrawing.UserDraw = true; placedDrawing.LoadFrom = ""; placedDrawing.SaveAs = "hero";
            level.Drawings.Add(placedDrawing);

            // All four assets are written before any load, and their names match the File and
            // JSONFile values stored in the objects.
            WriteAsset("coretest_sheet", w => loader.WriteSpriteSheet(w, sheet));
            WriteAsset("coretest_element", w => loader.WriteElement(w, element));
            WriteAsset("coretest_drawing", w => loader.WriteDrawing(w, drawing));
            WriteAsset("coretest_level", w => loader.WriteLevel(w, level));

            // A new loader is made for each read, so nothing kept from the writing instance can
            // affect the result.
            Assert.Equal(Json(sheet), Json(new BinaryLoader().LoadSpriteSheet("coretest_sheet")));
            Assert.Equal(Json(element), Json(new BinaryLoader().LoadElement("coretest_element")));
            Assert.Equal(Json(drawing), Json(new BinaryLoader().LoadDrawing("coretest_drawing")));
            Assert.Equal(Json(level), Json(new BinaryLoader().LoadLevel("coretest_level")));
            // The FromFile = true path must give the same level as the default path.
            Assert.Equal(Json(level), Json(new BinaryLoader { FromFile = true }.LoadLevel("coretest_level")));
        }

        [Fact]
        public void MessengerHubDeliversGlobalMessageToSubscribersOfItsTypeAndNameOnly()
        {
            var hub = new MessengerHub();
            var received = new List<string>();
            // This subscriber matches both the type and the name. The other two differ only in
            // name or only in message type.
            hub.Subscribe<GlobalMessage>("coretest_level", m => received.Add("level:" + m.Event.Name));
            hub.Subscribe<GlobalMessage>("coretest_ui", m => received.Add("ui:" + m.Event.Name));
            hub.Subscribe<TriggerMessage>("coretest_level", m => received.Add("trigger"));

            hub.Publish("coretest_level", new GlobalMessage(this, new GlobalEvent { Type = "coretest_level", Name = "startlevel" }));

            // An exact one-item list shows that neither the other name nor the other message type
            // was called.
            Assert.Equal(new[] { "level:startlevel" }, received);
        }
    }
}
