/*
 * Shows a drawing lesson as a panel of up to six numbered steps with left and right arrows.
 * "drawinglesson" messages change the step or select a lesson, and CreateSprites builds only the
 * sprites the current step allows, naming step images after the selected pack and lesson. State
 * messages record the current pencil type and switch to the element state with the same name.
 * Nothing is drawn in screenshot mode.
 */
using Microsoft.Xna.Framework;
using System.Linq;
using System;
using DrawAStickman.Core.Json;

namespace DrawAStickman.Core
{
	public class DrawingLessonComponent : ElementComponent
	{
		/// <summary>
		/// Current step, starting at 1; the left arrow is built only above step 1 and the right
		/// arrow only below _totalSteps.
		/// </summary>
		private int _step = 1;
		private int _totalSteps = 6;

		private int _selectedPack = 1;
		private string _selectedLesson = Constants.LessonsInPacks[0][0];

		public DrawingLessonComponent(Game game) : base(game)
		{
			Messenger.Subscribe<GlobalMessage>("drawinglesson", OnDrawingLessonMessage);
			Messenger.Subscribe<GlobalMessage>("ui", OnUIMessage);
		}

		public override void CreateSprites(Sprite sprite)
		{
			sprite.MaxFrame = _stateComponent.State.MaxFrame;
			SpriteComponent spriteComponent = null;

			switch (sprite.Type)
			{
				case "text":
					spriteComponent = new TextComponent(Game) { Element = Element, Sprite = sprite };
					break;
				// Building no component leaves the arrow out at the first or last step.
				case "left":
					if (_step <= 1)
						break;

					spriteComponent = new SpriteComponent(Game) { Element = Element, Sprite = sprite };
					break;
				case "right":
					if (_step >= _totalSteps)
						break;

					spriteComponent = new SpriteComponent(Game) { Element = Element, Sprite = sprite };
					break;
				case "step1":
					spriteComponent = GetStepSprite(sprite, 1);
					break;
				case "step2":
					spriteComponent = GetStepSprite(sprite, 2);
					break;
				case "step3":
					spriteComponent = GetStepSprite(sprite, 3);
					break;
				case "step4":
					spriteComponent = GetStepSprite(sprite, 4);
					break;
				case "step5":
					spriteComponent = GetStepSprite(sprite, 5);
					break;
				case "step6":
					spriteComponent = GetStepSprite(sprite, 6);
					break;
				default:
					spriteComponent = new SpriteComponent(Game) { Element = Element, Sprite = sprite };
					break;
			}

			if (spriteComponent != null)
			{
				_stateComponent.Sprites.Add(spriteComponent);
				spriteComponent.Initialize();
			}
		}

		/// <summary>
		/// Returns null for steps not yet reached or without a valid selection. E.g. pack 1, lesson
		/// "crab", step 3 gives the sprite name "drawpack1_crab3".
		/// </summary>
		public SpriteComponent GetStepSprite(Sprite sprite, int step)
		{
			if (_step < step || String.IsNullOrEmpty(_selectedLesson) || _selectedPack < 1)
				return null;

			sprite = sprite.Clone();
			sprite.Name = "drawpack" + _selectedPack + "_" + _selectedLesson + step;

			SpriteComponent spriteComponent = new SpriteComponent(Game) { Element = Element, Sprite = sprite };

			return spriteComponent;
		}

		public void OnDrawingLessonMessage(GlobalMessage message)
		{
			string name = message.Event.Name;

			switch (name)
			{
				case "left":
					_step--;
					break;
				case "right":
					_step++;
					break;
			}

			// Names look like "lessonP.L" with 1-based pack and lesson numbers; e.g. "lesson2.3"
			// selects the third lesson of the second pack. On success the state is reset and step
			// goes back to 1; unparsable or out-of-range input falls back to pack 1 and "crab"
			// without changing the state or the step.
			if (name.StartsWith("lesson"))
			{
				var parts = name.Remove(0, 6).Split('.');

				bool success = false;

				if (parts.Length == 2)
				{
					// TryParse writes 0 on failure, which the range check below then rejects.
					int.TryParse(parts[0], out _selectedPack);
					int lessonNo;
					int.TryParse(parts[1], out lessonNo);
					
					if (_selectedPack > 0 && lessonNo > 0 && _selectedPack <= Constants.LessonsInPacks.Length && lessonNo <= Constants.LessonsInPacks[_selectedPack - 1].Length)
					{
						_selectedLesson = Constants.LessonsInPacks[_selectedPack - 1][lessonNo - 1];
						success = true;
					}
				}
				if (success)
				{
					SetState("default", true);
					_step = 1;
				}
				else
				{
					_selectedPack = 1;
					_selectedLesson = "crab";
				}
			}
		}

		protected override void OnStateMessage(GlobalMessage message)
		{
			var type = message.Event.Name;
			switch (type)
			{
				case "drawstart":
				case "stickmandrawstart":
				case "level1tutorialdrawstart":
				case "level2tutorialdrawstart":
					var pencil = message.Sender as PencilComponent;
					if (pencil == null)
					{
						this._currentPencil = "stickman";
					}
					else if (pencil.Type != "armor")
					{
						this._currentPencil = pencil.Type;
					}
					else
					{
						// An armor pencil returns early, so it also skips the state switch below.
						return;
					}

					if (this._stateComponent != null)
					{
						this._stateComponent.CurrentPencil = this._currentPencil;
					}

					break;
			}
			
			// Any message name that matches one of the element's states becomes the current state,
			// unless it already is.
			if (Element != null)
			{
				var newState = Element.States.FirstOrDefault(s => s.Name == type);

				if (newState != null && newState != CurrentState)
				{
					SetState(newState, false);
				}
			}
		}

		/// <summary>
		/// Skipped in screenshot mode, so the lesson panel does not appear in captures.
		/// </summary>
		public override void Draw(GameTime gameTime)
		{
			if (!((StickmanGame)Game).ScreenShotMode)
			{
				base.Draw(gameTime);
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			Messenger.Unsubscribe<GlobalMessage>("drawinglesson", OnDrawingLessonMessage);
			Messenger.Unsubscribe<GlobalMessage>("ui", OnUIMessage);
		}
	}
}
