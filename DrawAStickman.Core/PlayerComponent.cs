using DrawAStickman.Core.Json;
#if __IOS__
#endif
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrawAStickman.Core
{
    public class PlayerComponent : StickmanComponent
    {
        public const int MaximumNavigationAttempts = 4;
        public const int MaximumNavigatedObstacles = 5;
        
        private const float _navigationDelay = 0.75f;

        public Level Level;

        public Vector2? WalkTo;

        float _trackDelay = 500;
        int _maxTrackPoints = 5;

        int _skipUpdateCount = 0;

        private bool _navigatingLeft;
        private bool _navigatingRight;
        private bool _navigatingUp;
        private bool _navigatingDown;

        private bool _tryRightFirst;
        private bool _tryUpFirst;

        private int _navigationAttempts;
        private int _navigatedObstacles;
        private bool _navigateOn;
        
        private float _navigationCounter;
        private float _trackCounter;
        
        public List<Vector2> TrackPoints;

        private CollisionManager _collisionManager;

        private Sensor _upSensor;
        private Sensor _leftSensor;
        private Sensor _downSensor;
        private Sensor _rightSensor;

        public bool ElementJustClicked;
        public ElementComponent ElementToInteractWith;
        public ElementComponent ElementToAttack;
        public string ElementArriveState;

        public ArmorDrawingComponent Armor;

        public static float CameraLead
        {
            get
            {
                return 5 * 5 * Screen.Scale;
            }
        }

        public Vector2 CameraDirection;

        private SpriteFont _spriteFont;

        public bool UsingItem
        {
            get
            {
                if (HeldItem != null && CurrentState != null)
                {
                    if (CurrentState.Name == HeldItem.Type + "right" || CurrentState.Name == HeldItem.Type + "left")
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        
        public PlayerComponent(Game game)
            : base(game)
        {
            Messenger.Subscribe<EventMessage>(TypeAxe, OnOverlapItemMessage);
            Messenger.Subscribe<EventMessage>(TypeKey, OnOverlapItemMessage);
            Messenger.Subscribe<EventMessage>("armidillopain", OnArmakilloPainMessage);
            Messenger.Subscribe<EventMessage>("zombiepain", OnZombiePainMessage);
            Messenger.Subscribe<EventMessage>("snowballpain", OnSnowballPainMessage);
            Messenger.Subscribe<EventMessage>("dragonpain", OnDragonPainMessage);
            Messenger.Subscribe<EventMessage>("trolleat", OnTrollEatMessage);
            Messenger.Subscribe<EventMessage>("spiderattack", OnSpiderAttackMessage);
            Messenger.Subscribe<EventMessage>("beesting", OnBeeStingMessage);
            Messenger.Subscribe<EventMessage>("squish", OnSquishMessage);
            Messenger.Subscribe<GlobalMessage>("attack", OnAttackClick);
            Messenger.Subscribe<GlobalMessage>("tryarmor", OnTryArmorMessage);
            Messenger.Subscribe<ItemClickBoundsMessage>(string.Empty, OnElementClicked);

            DeathType = DeathType.None;

            TrackPoints = new List<Vector2>();

            CameraDirection = Vector2.Zero;

            _collisionManager = game.Services.GetService<CollisionManager>();

            HeldItem = null;
        }

        protected override void OnTriggerMessage(TriggerMessage message)
        {
            if (Drawing != null)
            {
                if (Drawing == message.Drawing)
                {
                    var state = Drawing.States.FirstOrDefault(s => s.Name == message.Trigger.State);

                    if (state != null && state != CurrentState)
                    {
                        Distortion.Lock();
                        SetState(state);
                    }
                }
            }
        }        

        protected override void OnHeldItemMessage(GlobalMessage message)
        {
            if (UsingItem)
            {
                return;
            }

            if (message.Sender is HeldDrawingComponent)
            {
                var heldDrawingComponent = message.Sender as HeldDrawingComponent;

                if (message.Event.Name == "tryhold")
                {
                    if (heldDrawingComponent.Bounds.Contains(Location + RightHand))
                    {
                        HoldHand = RightHand;

                        var point = HoldHand + Location;
                        point.X -= heldDrawingComponent.X;
                        point.Y -= heldDrawingComponent.Y;

                        heldDrawingComponent.HoldPoint = point;
                        heldDrawingComponent.HoldState = HoldState.Carried;

                        if (HeldItem != null && HeldItem != heldDrawingComponent)
                        {
                            DropHeldItem();
                        }

                        HeldItem = heldDrawingComponent;
                        HeldItem.Holder = this;
                        HeldItem.Facing = Direction.Right;
                    }
                    else if (heldDrawingComponent.Bounds.Contains(Location + LeftHand))
                    {
                        HoldHand = LeftHand;

                        var point = HoldHand + Location;
                        point.X -= heldDrawingComponent.X;
                        point.Y -= heldDrawingComponent.Y;

                        heldDrawingComponent.HoldPoint = point;
                        heldDrawingComponent.HoldState = HoldState.Carried;

                        if (HeldItem != null && HeldItem != heldDrawingComponent)
                        {
                            DropHeldItem();
                        }
                        
                        HeldItem = heldDrawingComponent;
                        HeldItem.Holder = this;
                        HeldItem.Facing = Direction.Left;
                    }
                }
            }
        }

        protected void OnTryArmorMessage(GlobalMessage message)
        {
            var armor = message.Sender as ArmorDrawingComponent;
            if (armor != null)
            {
                if (armor.Bounds.Intersects(Bounds))
                {
                    if (Armor == null)
                    {
                        Armor = armor;
                        Armor.Owner = this;
                        Armor.OnPickup();
                    }
                    else
                    {
                        Armor.AddArmor(armor);
                        armor.Kill();
                    }
                }
                else
                {
                    armor.Scrap();
                }
            }
        }
        
        protected override void OnStateMessage(GlobalMessage message)
        {
            if (CurrentState != null && CurrentState.AllowUserWalk)
            {
                if (message.Sender is PencilComponent)
                {
                    if (message.Event.Name == "drawstart" || message.Event.Name == "stickmandrawstart" || message.Event.Name == "level1tutorialdrawstart" || message.Event.Name == "level2tutorialdrawstart")
                    {
                        WalkTo = null;
                        SetState(Default);
                        Messenger.Publish<WalkTargetMessage>(string.Empty, new WalkTargetMessage(this, Vector2.Zero, false));
                    }
                }
            }

            base.OnStateMessage(message);
        }

        private void OnOverlapItemMessage(EventMessage message)
        {
            if (UsingItem)
            {
                return;
            }

            if (Bounds.Intersects(message.Bounds))
            {
                if (message.Sender is HeldDrawingComponent)
                {
                    if (HeldItem != message.Sender)
                    {
                        var heldDrawingComponent = message.Sender as HeldDrawingComponent;
                        if (heldDrawingComponent.HoldState == HoldState.Clicked)
                        {
                            if (HeldItem != null && HeldItem != heldDrawingComponent)
                            {
                                DropHeldItem();
                            }

                            HeldItem = heldDrawingComponent;
                            HeldItem.Holder = this;
                            string direction;
                            if (HeldItem.Origin.X < Origin.X)
                            {
                                direction = "right";
                            }
                            else
                            {
                                direction = "left";
                            }

                            ResetNavigation();
                            SetState("pickup" + direction);
                        }
                    }
                }
            }
        }

        public void OnAttackClick(GlobalMessage message)
        {
            if (message.Sender is WorldElementComponent)
            {
                var element = message.Sender as WorldElementComponent;
                if (HeldItem != null)
                {
                    if (HeldItem.Usable)
                    {
                        if (HeldItem.Type == TypeAxe)
                        {
                            DeselectElement();
                            element.Element.Targeted = true;
                            ElementToAttack = element;
                            ElementJustClicked = true;
                            ElementArriveState = element.HitState;
                            _navigatingLeft = _navigatingRight = _navigatingUp = _navigatingDown = false;
                            _navigationCounter = _navigationDelay;

                            WalkTo = element.Origin;
                        }
                    }
                }
            }
        }

        public void OnElementClicked(ItemClickBoundsMessage message)
        {
            if (message.Sender is ElementComponent)
            {
                var element = message.Sender as ElementComponent;
                if (HeldItem != null)
                {
                    if (element != ElementToInteractWith)
                    {
                        DeselectElement();
                    }

                    if (HeldItem.Usable)
                    {
                        if (HeldItem.Type == message.ItemClickBounds.Type)
                        {
                            element.Element.Selected = true;
                            ElementToInteractWith = element;
                            ElementJustClicked = true;
                            ElementArriveState = message.ItemClickBounds.State;
                            _navigatingLeft = _navigatingRight = _navigatingUp = _navigatingDown = false;
                            _navigationCounter = _navigationDelay;

                            var rightPosition = message.ItemClickBounds.DestinationRight + element.Location;
                            var leftPosition = message.ItemClickBounds.DestinationLeft + element.Location;

                            var leftDistance = Vector2.Distance(FootPosition.Value, leftPosition);
                            var rightDistance = Vector2.Distance(FootPosition.Value, rightPosition);

                            if (rightPosition == element.Location || leftDistance < rightDistance)
                            {
                                WalkTo = leftPosition;
                            }
                            else
                            {
                                WalkTo = rightPosition;
                            }

                            Messenger.Publish<WalkTargetMessage>(string.Empty, new WalkTargetMessage(this, WalkTo.Value, true));
                        }
                    }
                }
            }
        }

        protected void OnArmakilloPainMessage(EventMessage message)
        {
            var rectangle = CommonBounds;
            rectangle.X += (int)X;
            rectangle.Y += (int)Y;

            CheckHit(rectangle, message.Bounds, DeathType.Armakillo, Fall, Colors.DamageRed);
        }
        
        protected void OnSpiderAttackMessage(EventMessage message)
        {
            var rectangle = CommonBounds;
            rectangle.X += (int)X;
            rectangle.Y += (int)Y;

            CheckHit(rectangle, message.Bounds, DeathType.Spider, Fall, Colors.DamageRed);
        }
        
        protected void OnBeeStingMessage(EventMessage message)
        {
            CheckHit(HitBounds, message.Bounds, DeathType.Bees, Fall, Colors.DamageRed);
        }

        protected void OnDragonPainMessage(EventMessage message)
        {
            CheckHit(Bounds, message.Bounds, DeathType.Dragon, Burn, Colors.DamageRed);
        }

        protected void OnZombiePainMessage(EventMessage message)
        {
            CheckHit(Bounds, message.Bounds, DeathType.Zombie, Fall, Colors.DamageRed);
        }

        protected void OnSnowballPainMessage(EventMessage message)
        {
            CheckHit(Bounds, message.Bounds, DeathType.Snowball, Fall, Colors.DamageRed);
        }

        protected void OnSquishMessage(EventMessage message)
        {
            if (DeathType == DeathType.None)
            {
                var rectangle = CommonBounds;
                rectangle.X += (int)X;
                rectangle.Y += (int)Y;

                if (rectangle.Intersects(message.Bounds))
                {
                    CancelWalk();
                    
                    StartDeath(DeathType.Squish, Fall, 450);
                }
            }
        }

        protected void OnTrollEatMessage(EventMessage message)
        {
            if (DeathType == DeathType.None)
            {
                var rectangle = CommonBounds;
                rectangle.X += (int)X;
                rectangle.Y += (int)Y;

                if (rectangle.Intersects(message.Bounds))
                {
                    CancelWalk();

                    StartDeath(DeathType.Troll, Implode, 450);
                }
            }
        }

        protected override void CheckHit(Rectangle CheckRectangle, Rectangle AttackRectangle, DeathType NewDeathType, Action DeathAnimation, Color NewFlashColor)
        {
            if (DeathType == DeathType.None)
            {
                if (AegisCounter <= 0)
                {
                    if (CurrentState != null && CurrentState.Invincible)
                    {
                        return;
                    }

                    if (CheckRectangle.Intersects(AttackRectangle))
                    {
                        if (Armor != null)
                        {
                            Armor.Hit();
                        }
                        else
                        {
                            if (FlashCounter > 0)
                            {
                                StartDeath(NewDeathType, DeathAnimation);
                            }
                            else
                            {
                                AegisCounter = AegisValue;
                                FlashCounter = FlashValue;
                                FlashColor = NewFlashColor;
                                PlaySound(ouchSounds[GameDataManager.Random.Next(0, ouchSounds.Length)]);
                            }
                        }
                    }
                }
            }            
        }

        protected override void OnComplete()
        {
            base.OnComplete();

            SetState(Default);
        }
        
        protected override void SetupBounds()
        {
            base.SetupBounds();

            SetupCollisionBounds();
            SetupSensors();
        }

        protected void SetupCollisionBounds()
        {
            if (LeftFoot == null || RightFoot == null)
            {
                return;
            }

            CollisionBound bound;
            if (Drawing.CollisionWidth != null && Drawing.CollisionHeight != null)
            {
                bound = new CollisionBound(
                    FootOffset.X - Drawing.CollisionWidth.Value / 2f,
                    FootOffset.Y - Drawing.CollisionHeight.Value / 2f,
                    Drawing.CollisionWidth.Value,
                    Drawing.CollisionHeight.Value);
            }
            else
            {
                bound = new CollisionBound { Active = true };

                var offset = Width / 8f;

                bound.Height = Height / 6f;
                bound.Width = RightFoot.Value.X - LeftFoot.Value.X - offset;
                bound.X = FootOffset.X - bound.Width / 2f;
                bound.Y = FootOffset.Y - bound.Height / 2f;
            }

            CollisionBounds = new List<CollisionBound>
            {
                bound
            };

            CommonBounds = bound.Bounds;
        }

        protected void SetupSensors()
        {
            float size = 4 * Screen.Scale;

            if (size < 2)
            {
                size = 2;
            }

            var height = new RectangleF(CommonBounds.X, CommonBounds.Y + (size * 0.5f), CommonBounds.Width * 0.8f, CommonBounds.Height - size);
            var width = new RectangleF(CommonBounds.X + (size * 0.5f), CommonBounds.Y, CommonBounds.Width - size, CommonBounds.Height * 0.8f);

            _upSensor = new Sensor(this, width);
            _upSensor.Y = CommonBounds.Y - width.Height / 0.8f;

            _downSensor = new Sensor(this, width);
            _downSensor.Y = CommonBounds.Bottom + (width.Height * 0.2f);

            _leftSensor = new Sensor(this, height);
            _leftSensor.X = CommonBounds.X - height.Width / 0.8f;

            _rightSensor = new Sensor(this, height);
            _rightSensor.X = CommonBounds.Right + height.Width * 0.2f;
        }

        protected void UpdateSensors()
        {
            _upSensor.Blocked = false;
            _downSensor.Blocked = false;
            _leftSensor.Blocked = false;
            _rightSensor.Blocked = false;

            try
            {
                foreach (var element in _collisionManager.Elements)
                {
                    foreach (var collisionBound in element.CollisionBounds)
                    {
                        if (collisionBound.Active)
                        {
                            var elementRectangle = new RectangleF(collisionBound.X + element.X, collisionBound.Y + element.Y, collisionBound.Width, collisionBound.Height);

                            if (!_upSensor.Blocked)
                            {
                                if (_upSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _upSensor.Blocked = true;
                                }
                            }

                            if (!_downSensor.Blocked)
                            {
                                if (_downSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _downSensor.Blocked = true;
                                }
                            }

                            if (!_leftSensor.Blocked)
                            {
                                if (_leftSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _leftSensor.Blocked = true;
                                }
                            }

                            if (!_rightSensor.Blocked)
                            {
                                if (_rightSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _rightSensor.Blocked = true;
                                }
                            }
                        }
                    }
                }

                foreach (var element in _collisionManager.MovableElements)
                {
                    foreach (var collisionBound in element.CollisionBounds)
                    {
                        if (collisionBound.Active)
                        {
                            var elementRectangle = new RectangleF(collisionBound.X + element.X, collisionBound.Y + element.Y, collisionBound.Width, collisionBound.Height);

                            if (!_upSensor.Blocked)
                            {
                                if (_upSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _upSensor.Blocked = true;
                                }
                            }

                            if (!_downSensor.Blocked)
                            {
                                if (_downSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _downSensor.Blocked = true;
                                }
                            }

                            if (!_leftSensor.Blocked)
                            {
                                if (_leftSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _leftSensor.Blocked = true;
                                }
                            }

                            if (!_rightSensor.Blocked)
                            {
                                if (_rightSensor.CheckBounds.IntersectsWith(elementRectangle))
                                {
                                    _rightSensor.Blocked = true;
                                }
                            }
                        }
                    }
                }

                foreach (var bound in _collisionManager.LevelCollisionBounds)
                {
                    if (!_upSensor.Blocked)
                    {
                        if (_upSensor.CheckBounds.IntersectsWith(bound))
                        {
                            _upSensor.Blocked = true;
                        }
                    }

                    if (!_downSensor.Blocked)
                    {
                        if (_downSensor.CheckBounds.IntersectsWith(bound))
                        {
                            _downSensor.Blocked = true;
                        }
                    }

                    if (!_leftSensor.Blocked)
                    {
                        if (_leftSensor.CheckBounds.IntersectsWith(bound))
                        {
                            _leftSensor.Blocked = true;
                        }
                    }

                    if (!_rightSensor.Blocked)
                    {
                        if (_rightSensor.CheckBounds.IntersectsWith(bound))
                        {
                            _rightSensor.Blocked = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(e.ToString());
            }
        }
        
        public override void OnLoad()
        {
            base.OnLoad();

            if (GameDataManager != null)
            {
                if (GameDataManager.CurrentLevel == "levelselect" && Level != null && Level.LevelSelectStart != null)
                {
                    X = Level.LevelSelectStart.Value.X - FootOffset.X;
                    Y = Level.LevelSelectStart.Value.Y - FootOffset.Y;
                    SetState("jumpoutofbook");
                }
            }
        }

        protected override void FindFeet()
        {
            base.FindFeet();
        }

        protected override void SetState(DrawingState state)
        {
            if (state != null && !state.AllowUserWalk)
            {
                ResetNavigation();
            }

            base.SetState(state);

            if (CurrentState != null)
            {
                if (CurrentState.Name == WalkUp || CurrentState.Name == WalkLeftUp || CurrentState.Name == WalkLeft || CurrentState.Name == WalkLeftDown || CurrentState.Name == WalkDown || CurrentState.Name == WalkRightDown || CurrentState.Name == WalkRight || CurrentState.Name == WalkRightUp)
                {
                    _counter.SpeedEnabled = true;
                }
                else
                {
                    _counter.SpeedEnabled = false;
                }
            }
            else
            {
                _counter.SpeedEnabled = false;
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
        
        public override void UpdateMovement(GameTime gameTime)
        {
            if (++_skipUpdateCount < 10)
            {
                return;
            }

            base.UpdateMovement(gameTime);

            if (Camera.LockToStickman && !Camera.IsAnimating)
            {
                Camera.TranslateToPoint(Origin + CameraDirection * CameraLead, true);
            }
        }

        public override void UpdateWalk(GameTime gameTime)
        {
            _navigateOn = true;

            if (ElementJustClicked)
            {
                if (InputManager.JustReleased)
                {
                    ElementJustClicked = false;
                }
            }
            else
            {
                if (!InputManager.InUse && InputManager.AllowAction && InputManager.Pressed)
                {
                    _navigateOn = false;

                    if (CurrentState.AllowUserWalk)
                    {
                        WalkTo = InputManager.WorldPosition;
                        Messenger.Publish<WalkTargetMessage>(string.Empty, new WalkTargetMessage(this, WalkTo.Value, true));
                    }

                    DeselectElement();
                }
                else if (ElementToAttack != null)
                {
                    var point = ElementToAttack.Origin;
                    point.Y += ElementToAttack.Height * 0.5f;
                    WalkTo = point;
                }
            }

            base.UpdateWalk(gameTime);
        }

        public override void UpdateCounters(GameTime gameTime)
        {
            var milliseconds = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            if (_trackCounter > 0)
            {
                _trackCounter -= milliseconds;
            }
            else
            {
                if (!TrackPoints.Contains(Origin))
                {
                    TrackPoints.Add(new Vector2(Origin.X, Origin.Y));
                }
                if (TrackPoints.Count > _maxTrackPoints)
                {
                    TrackPoints.Remove(TrackPoints.First());
                }
                _trackCounter = _trackDelay;
            }

            base.UpdateCounters(gameTime);
        }

        public override void OnAegisOff()
        {
            base.OnAegisOff();

            if (CurrentState.Invincible == false)
            {
                if (DeathType == DeathType.None && GameDataManager.TrackerData.AttacksSurvived < int.MaxValue)
                {
                    GameDataManager.TrackerData.AttacksSurvived++;
                    if (GameDataManager.TrackerData.AttacksSurvived >= 100)
                    {
                        GameDataManager.EarnAchievement(GameDataManager.Achievements.StickDaredevil);
                    }
                }
            }
        }

        public void DeselectElement()
        {
            if (ElementToInteractWith != null)
            {
                ElementToInteractWith.Element.Selected = false;
                ElementToInteractWith = null;
            }

            if (ElementToAttack != null)
            {
                ElementToAttack.Element.Targeted = false;
                ElementToAttack = null;
            }
        }

        public void ArriveAtElement()
        {
            if (ElementToInteractWith != null)
            {
                ElementToInteractWith.Element.Selected = false;
                ElementToInteractWith.SetState(ElementArriveState);

                string direction;
                if (ElementToInteractWith.Origin.X < Origin.X)
                {
                    direction = "left";
                    if (HoldHand == RightHand)
                    {
                        SwapHands();
                    }
                }
                else
                {
                    direction = "right";
                    if (HoldHand == LeftHand)
                    {
                        SwapHands();
                    }
                }

                HeldItem.SetState("use" + direction);
                HeldItem.OnUse();
                
                ElementToInteractWith = null;
            }

            if (ElementToAttack != null)
            {
                ElementToAttack.Element.Targeted = false;
                ElementToAttack.SetState(ElementArriveState);

                string direction;
                if (ElementToAttack.Origin.X < Origin.X)
                {
                    direction = "left";
                    if (HoldHand == RightHand)
                    {
                        SwapHands();
                    }
                }
                else
                {
                    direction = "right";
                    if (HoldHand == LeftHand)
                    {
                        SwapHands();
                    }
                }

                HeldItem.SetState("attack" + direction);
                HeldItem.OnUse();

                ElementToAttack = null;
            }
        }

        public override void DropHeldItem()
        {
            base.DropHeldItem();

            DeselectElement();
        }

        public void DropArmor()
        {
            if (Armor != null)
            {
                Armor.Scrap();
                Armor = null;
            }
        }

        public void SwapHands()
        {
            if (HoldHand == RightHand)
            {
                HoldHand = LeftHand;
            }
            else
            {
                HoldHand = RightHand;
            }

            HeldItem.FlipDrawingHorizontal();
            HeldItem.CarryTo(_distortion.Distort(HoldHand) + Location);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
        }

        public override void TraceDrawingProperties()
        {
        }

        public override void CalculateDirection(GameTime gameTime)
        {
            UpdateSensors();

            if (CurrentState == null || !CurrentState.AllowUserWalk)
            {
                return;
            }

            if (WalkTo != null && FootPosition != null)
            {
                var seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (_navigationCounter > 0)
                {
                    _navigationCounter -= seconds;
                }
                else
                {
                    _navigatingLeft = _navigatingRight = _navigatingUp = _navigatingDown = false;
                }

                var distance = Vector2.Distance(WalkTo.Value, FootPosition.Value);
                if (Velocity < MaxVelocity)
                {
                    Velocity += Acceleration * seconds;
                }
                else
                {
                    Velocity = MaxVelocity;
                }

                var direction = new Vector2();
                direction.X = (WalkTo.Value.X - FootPosition.Value.X) / distance;
                direction.Y = (WalkTo.Value.Y - FootPosition.Value.Y) / distance;
                CameraDirection = direction;

                var directionXAbsolute = Math.Abs(direction.X);
                var directionYAbsolute = Math.Abs(direction.Y);

                if (directionXAbsolute > directionYAbsolute && _navigateOn)
                {
                    if (direction.X > 0 && IsTouchingRight || (_navigatingRight && _rightSensor.Blocked))
                    {
                        if (!_navigatingRight)
                        {
                            _navigationAttempts++;
                            _navigationCounter = _navigationDelay;
                        }
                        _navigatingRight = true;
                        direction.X = 0;
                        direction.Y = NavigateX();
                    }
                    else if (direction.X < 0 && IsTouchingLeft || (_navigatingLeft && _leftSensor.Blocked))
                    {
                        if (!_navigatingLeft)
                        {
                            _navigationAttempts++;
                            _navigationCounter = _navigationDelay;
                        }
                        _navigatingLeft = true;
                        direction.X = 0;
                        direction.Y = NavigateX();
                    }
                }
                else if (directionYAbsolute > directionXAbsolute)
                {
                    if (direction.Y < 0 && IsTouchingTop || (_navigatingUp && _upSensor.Blocked))
                    {
                        if (!_navigatingUp)
                        {
                            _navigationAttempts++;
                            _navigationCounter = _navigationDelay;
                        }
                        _navigatingUp = true;
                        direction.Y = 0;
                        direction.X = NavigateY();
                    }
                    else if (direction.Y > 0 && IsTouchingBottom || (_navigatingDown && _downSensor.Blocked))
                    {
                        if (!_navigatingDown)
                        {
                            _navigationAttempts++;
                            _navigationCounter = _navigationDelay;
                        }
                        _navigatingDown = true;
                        direction.Y = 0;
                        direction.X = NavigateY();
                    }
                }

                if (_navigatingUp && !_upSensor.Blocked)
                {
                    _navigatingUp = false;
                    _navigationAttempts = 0;
                    _navigatedObstacles++;
                }
                if (_navigatingDown && !_downSensor.Blocked)
                {
                    _navigatingDown = false;
                    _navigationAttempts = 0;
                    _navigatedObstacles++;
                }
                if (_navigatingLeft && !_leftSensor.Blocked)
                {
                    _navigatingLeft = false;
                    _navigationAttempts = 0;
                    _navigatedObstacles++;
                }
                if (_navigatingRight && !_rightSensor.Blocked)
                {
                    _navigatingRight = false;
                    _navigationAttempts = 0;
                    _navigatedObstacles++;
                }

                var newState = "walk";
                var hasY = false;
                if (direction.Y < -.2)
                {
                    newState += "up";
                    hasY = true;
                }
                else if (direction.Y > .2)
                {
                    newState += "down";
                    hasY = true;
                }

                var xAppliedDeadZone = 0f;
                if (hasY)
                {
                    xAppliedDeadZone = 0.2f;
                }

                if (direction.X < -xAppliedDeadZone)
                {
                    newState += "left";
                }
                else if (direction.X > xAppliedDeadZone)
                {
                    newState += "right";
                }

                var canUseItem = false;
                if (ElementToAttack != null)
                {
                    var xDistance = Math.Abs(ElementToAttack.Origin.X - FootPosition.Value.X);
                    var yDistance = Math.Abs(ElementToAttack.Origin.Y - FootPosition.Value.Y);
                    canUseItem = xDistance < (ElementToAttack.Width + Width) * 0.55f && yDistance < (ElementToAttack.Height + Height) * 0.55f && FootPosition.Value.Y > ElementToAttack.Origin.Y;
                }

                if (canUseItem)
                {
                    if (ElementToAttack.Origin.X < X)
                    {
                        newState = HeldItem.Type + "attackleft";
                    }
                    else
                    {
                        newState = HeldItem.Type + "attackright";
                    }
                    ArriveAtElement();
                }
                else if (distance < CommonBounds.Width * 0.5f)
                {
                    if (ElementToInteractWith != null)
                    {
                        if (ElementToInteractWith.Origin.X < X)
                        {
                            newState = HeldItem.Type + "right";
                        }
                        else
                        {
                            newState = HeldItem.Type + "left";
                        }

                        ArriveAtElement();
                    }
                    else
                    {
                        newState = Default;
                    }

                    ResetNavigation();
                }
                else
                {
                    var movedX = direction.X * Velocity * seconds;
                    var movedY = direction.Y * Velocity * seconds;
                    X += movedX;
                    Y += movedY;

                    if (_navigationCounter > 0 && _navigationCounter < (0.75f * 0.75f) && Math.Abs(movedX) + Math.Abs(movedY) < _navigationDelay * Screen.Scale)
                    {
                        _navigationAttempts++;
                    }

                    if (_navigationAttempts >= MaximumNavigationAttempts || _navigatedObstacles >= MaximumNavigatedObstacles)
                    {
                        if (ElementToInteractWith != null)
                        {
                            DeselectElement();
                        }

                        newState = Default;
                        ResetNavigation();
                    }
                }

                if (newState != "walk")
                {
                    if (newState != CurrentState.Name)
                    {
                        SetState(newState);
                    }
                }
            }
        }

        public float NavigateX()
        {
            if (_tryUpFirst)
            {
                if (!_upSensor.Blocked)
                {
                    return -1;
                }
                else if (!_downSensor.Blocked)
                {
                    return 1;
                }
            }
            else
            {
                if (!_downSensor.Blocked)
                {
                    return 1;
                }
                else if (!_upSensor.Blocked)
                {
                    return -1;
                }
            }

            return 0;
        }
        
        public float NavigateY()
        {
            if (_tryRightFirst)
            {
                if (!_rightSensor.Blocked)
                {
                    return 1;
                }
                else if (!_leftSensor.Blocked)
                {
                    return -1;
                }
            }
            else
            {
                if (!_leftSensor.Blocked)
                {
                    return -1;
                }
                else if (!_rightSensor.Blocked)
                {
                    return 1;
                }
            }

            return 0;
        }

        public void ResetNavigation()
        {
            WalkTo = null;
            _navigatingLeft = _navigatingRight = _navigatingUp = _navigatingDown = false;
            _navigationAttempts = 0;
            _navigatedObstacles = 0;
            _navigationCounter = 0;

            Messenger.Publish<WalkTargetMessage>(string.Empty, new WalkTargetMessage(this, Vector2.Zero, false));
        }

        public void CancelWalk()
        {
            ResetNavigation();
            SetState(Default);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            HeldItem = null;
            ElementToInteractWith = null;
            Level = null;
            Messenger.Unsubscribe<EventMessage>(TypeAxe, OnOverlapItemMessage);
            Messenger.Unsubscribe<EventMessage>(TypeKey, OnOverlapItemMessage);
            Messenger.Unsubscribe<EventMessage>("armidillopain", OnArmakilloPainMessage);
            Messenger.Unsubscribe<EventMessage>("zombiepain", OnZombiePainMessage);
            Messenger.Unsubscribe<EventMessage>("snowballpain", OnSnowballPainMessage);
            Messenger.Unsubscribe<EventMessage>("dragonpain", OnDragonPainMessage);
            Messenger.Unsubscribe<EventMessage>("trolleat", OnTrollEatMessage);
            Messenger.Unsubscribe<EventMessage>("spiderattack", OnSpiderAttackMessage);
            Messenger.Unsubscribe<EventMessage>("beesting", OnBeeStingMessage);
            Messenger.Unsubscribe<EventMessage>("squish", OnSquishMessage);
            Messenger.Unsubscribe<GlobalMessage>("attack", OnAttackClick);
            Messenger.Unsubscribe<GlobalMessage>("tryarmor", OnTryArmorMessage);
            Messenger.Unsubscribe<ItemClickBoundsMessage>(string.Empty, OnElementClicked);
        }

        public override bool HitTop(BaseDrawableGameComponent component, CollisionBound colBound)
        {
            if (WalkTo != null && FootPosition != null)
            {
                var x = component.X + colBound.X + colBound.Width * 0.5f;
                if (FootPosition.Value.X > x)
                {
                    _tryRightFirst = true;
                }
                else
                {
                    _tryRightFirst = false;
                }
            }

            return base.HitTop(component, colBound);
        }

        public override bool HitBottom(BaseDrawableGameComponent component, CollisionBound colBound)
        {
            if (WalkTo != null && FootPosition != null)
            {
                var x = component.X + colBound.X + colBound.Width * 0.5f;
                if (FootPosition.Value.X > x)
                {
                    _tryRightFirst = true;
                }
                else
                {
                    _tryRightFirst = false;
                }
            }

            return base.HitBottom(component, colBound);
        }

        public override bool HitLeft(BaseDrawableGameComponent component, CollisionBound colBound)
        {
            if (WalkTo != null && FootPosition != null)
            {
                var y = component.Y + colBound.Y + colBound.Height * 0.5f;
                if (FootPosition != null && FootPosition.Value.Y < y)
                {
                    _tryUpFirst = true;
                }
                else
                {
                    _tryUpFirst = false;
                }
            }

            return base.HitLeft(component, colBound);
        }

        public override bool HitRight(BaseDrawableGameComponent component, CollisionBound colBound)
        {
            if (WalkTo != null && FootPosition != null)
            {
                var y = component.Y + colBound.Y + colBound.Height * 0.5f;
                if (FootPosition.Value.Y < y)
                {
                    _tryUpFirst = true;
                }
                else
                {
                    _tryUpFirst = false;
                }
            }

            return base.HitRight(component, colBound);
        }

        public override void Kill()
        {
            DropHeldItem();

            GameDataManager.LastDeathType = DeathType;
            GameDataManager.TrackerData.AttacksSurvived = 0;

            PublishGlobalEvent("hintmenu", "hide");

            if (DeathType == DeathType.Urchin)
            {
                Messenger.Publish<GlobalMessage>("state", new GlobalMessage(this, "gameovernorevive"));
            }
            else
            {
                Messenger.Publish<GlobalMessage>("state", new GlobalMessage(this, "gameover"));
            }

            Enabled = false;
            Visible = false;
            PublishGlobalEvent("analyticsstickmandeath", DeathType.ToString());
        }

        public void Revive()
        {
            if (!Enabled)
            {
                var rectangle = CommonBounds;
                rectangle.X += (int)X;
                rectangle.Y += (int)Y;

                foreach (var outOfBounds in Level.OutOfBounds)
                {
                    if (outOfBounds.IntersectsWith((RectangleF)rectangle))
                    {
                        var center = new Vector2(rectangle.Center.X, rectangle.Center.Y);

                        var smallestDifference = float.MaxValue;
                        var spawnPoint = Level.SpawnPoints.First().Center;

                        foreach (var spawn in Level.SpawnPoints)
                        {
                            var difference = Vector2.Distance(center, spawn.Center);

                            if (difference < smallestDifference)
                            {
                                smallestDifference = difference;
                                spawnPoint = spawn.Center;
                            }
                        }

                        X = spawnPoint.X - CommonBounds.X;
                        Y = spawnPoint.Y - CommonBounds.Y;
                        break;
                    }
                }

                Dead = false;
                Enabled = true;
                Visible = true;

                DeathType = DeathType.None;
                ReloadStickman();
                DeathCounter = CounterOff;

                PublishGlobalEvent("state", DrawCancel);
                PublishGlobalEvent("hintmenu", "show");

                AegisCounter = AegisValue * 4;
                FlashCounter = (int)(AegisValue * 3.9f);
                FlashColor = Colors.LightGreen;
            }
        }
    }
}
