/*
 * Tests the per-frame behaviour of scene components: enemy following, the enemy laser, the
 * top-down camera, door and tile setup, skybox and rock colouring, animator randomising, coin
 * contact and the version print. Each test creates objects through Host's Add, sets fields
 * directly, advances time with Loop.Frame, and checks positions, component state or captured
 * console output. Where a component draws random values, the test asserts a range, or repeats many
 * times and checks the set of results.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneObjectTests : Host
{
    [Fact]
    public void EnemyFollowsANearTargetAtItsSpeedOnly()
    {
        Transform target = new GameObject("ship").transform;
        target.position = new Vector3(10, 0, 0);
        AiFollowPlayer enemy = Add<AiFollowPlayer>();
        Rigidbody2D body = enemy.gameObject.AddComponent<Rigidbody2D>();
        enemy.target = target;
        enemy.moveSpeed = 2;
        enemy.maxDistance = 20;
        // The preset velocity checks that following replaces it. After 0.5 s at speed 2 the enemy
        // has moved 1 along x toward the target 10 away, and its y velocity is 0.
        body.velocity = new Vector2(3, 3);
        Loop.Frame(0.5f);
        Assert.Equal(1f, enemy.transform.position.x, 4);
        Assert.Equal(0, body.velocity.y);

        // With maxDistance 5, the target 9 away is out of range, so the enemy stays at x 1.
        enemy.maxDistance = 5;
        Loop.Frame(0.5f);
        Assert.Equal(1f, enemy.transform.position.x, 4);
    }

    public class Ship : MonoBehaviour
    {
        /// <summary>
        /// Counts the messages the laser sends to a ship it hits.
        /// </summary>
        public int damage, fuelBar;
        void EnemyDamage() { damage++; }
        void UpdateFuelBar() { fuelBar++; }
    }

    private static Ship ShipOnLayerNine(Vector3 position)
    {
        Ship ship = Add<Ship>("ship");
        ship.gameObject.AddComponent<CircleCollider2D>();
        ship.gameObject.layer = 9;
        ship.transform.position = position;
        return ship;
    }

    [Fact]
    public void LaserFiresOnLayerNineFromTwoToFourSeconds()
    {
        aiLeftRight enemy = Add<aiLeftRight>();
        Ship ship = ShipOnLayerNine(new Vector3(5, 0, 0));
        // A rock at x 3 sits between the enemy and the ship at x 5 but off layer 9, and the ship
        // is still hit, so the rock does not block the ray.
        Add<CircleCollider2D>("rock").transform.position = new Vector3(3, 0, 0);

        // Half-second frames: no damage by 2 s. At 2.5 s the line is drawn to x 100 and the ship
        // gets one damage and one fuel-bar message. The line is off at 4.5 s and again at 6.5 s
        // with 5 hits in all, and firing resumes at 7 s, so the laser cycles.
        Loop.Frame(0.5f, 4);
        Assert.Equal(0, ship.damage);
        Loop.Frame(0.5f);
        Assert.True(enemy.LaserLine.enabled);
        Assert.Equal(100, enemy.LaserLine.GetPosition(1).x);
        Assert.Equal(1, ship.damage);
        Assert.Equal(1, ship.fuelBar);
        Loop.Frame(0.5f, 4);
        Assert.False(enemy.LaserLine.enabled);
        Loop.Frame(0.5f, 4);
        Assert.False(enemy.LaserLine.enabled);
        Assert.Equal(5, ship.damage);
        Loop.Frame(0.5f);
        Assert.True(enemy.LaserLine.enabled);
    }

    [Fact]
    public void LaserRayFollowsTheDrawnLineAwayFromTheOrigin()
    {
        // Five half-second frames reach the first firing, which must hit a ship at (50, 2.5) once
        // from an enemy at (0, 5).
        Add<aiLeftRight>().transform.position = new Vector3(0, 5, 0);
        Ship ship = ShipOnLayerNine(new Vector3(50, 2.5f, 0));
        Loop.Frame(0.5f, 5);
        Assert.Equal(1, ship.damage);
    }

    [Fact]
    public void CameraClosesFivePercentOfTheGapKeepingItsDepth()
    {
        ExampleTopDownCamera camera = Add<ExampleTopDownCamera>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.follow = new GameObject("ship").transform;
        camera.follow.position = new Vector3(10, 20, 5);
        // One frame closes 5% of the gap: x goes from 0 to 0.5 toward 10 and y to 1 toward 20,
        // while z stays -10 instead of moving toward 5.
        Loop.Frame();
        Assert.Equal(0.5f, camera.transform.position.x, 4);
        Assert.Equal(1f, camera.transform.position.y, 4);
        Assert.Equal(-10f, camera.transform.position.z);
    }

    /// <summary>
    /// Sprites ending in W, S or E turn the door to 90, 180 or 270 degrees, and plain C leaves its
    /// starting 45.
    /// </summary>
    [Theory]
    [InlineData("CW", 90)]
    [InlineData("CS", 180)]
    [InlineData("CE", 270)]
    [InlineData("C", 45)]
    public void DoorTurnsToFaceItsTile(string sprite, float angle)
    {
        Tile2D tile = Add<Tile2D>("tile");
        tile.tileSprite = sprite;
        GameObject door = new GameObject("door");
        door.transform.parent = tile.transform;
        door.transform.eulerAngles = new Vector3(0, 0, 45);
        door.AddComponent<ExampleTopDownOpenDoor>();
        Assert.Equal(angle, door.transform.eulerAngles.z);
    }

    [Theory]
    [InlineData("C", false)]
    [InlineData("W", true)]
    public void TileColliderIsDisabledForListedSprites(string sprite, bool enabled)
    {
        GameObject tile = new GameObject("tile");
        // The tile stays inactive until the sprite, collider and disabler list are all set, so the
        // disabler sees them when the object is activated.
        tile.SetActive(false);
        tile.AddComponent<Tile2D>().tileSprite = sprite;
        Collider2D collider = tile.AddComponent<Collider2D>();
        // C is in the list, so its collider is switched off; W is not, so its collider stays on.
        tile.AddComponent<Tile2DColliderDisabler>().disableColliderOnTileTypes = new[] { "C", "CW" };
        tile.SetActive(true);
        Assert.Equal(enabled, collider.enabled);
    }

    [Fact]
    public void SkyboxGetsADarkTintAndExposureFollowsTime()
    {
        Material skybox = RenderSettings.skybox = new Material();
        Add<changeSkyboxColor>();
        // After one second the rotation is within 0 to 154, red and blue tint are at most 29/255
        // with no green, and exposure is sin of 5 degrees per elapsed second plus 0.38. After
        // three more seconds the same formula holds at 4 s.
        Loop.Frame(1);
        Color tint = skybox.GetColor("_Tint");
        Assert.InRange(skybox.GetFloat("_Rotation"), 0, 154);
        Assert.InRange(tint.r, 0, 29 / 255f);
        Assert.InRange(tint.b, 0, 29 / 255f);
        Assert.Equal(0, tint.g);
        Assert.Equal(Mathf.Sin(1 * Mathf.Deg2Rad * 5) + .38f, skybox.GetFloat("_Exposure"), 4);
        Loop.Frame(3);
        Assert.Equal(Mathf.Sin(4 * Mathf.Deg2Rad * 5) + .38f, skybox.GetFloat("_Exposure"), 4);
    }

    [Fact]
    public void RockGetsAColourInRangeOnItsSharedMaterial()
    {
        Renderer rock = Add<Renderer>();
        rock.sharedMaterial = new Material();
        // The colour is read from sharedMaterial. The bounds are 125 to 144 red, 155 to 174 green
        // and 135 to 224 blue on a 0 to 255 scale, with slack for rounding.
        rock.gameObject.AddComponent<rockChanger>();
        Loop.Frame();
        Color colour = rock.sharedMaterial.GetColor("_Color");
        Assert.InRange(colour.r * 255, 124.9f, 144.1f);
        Assert.InRange(colour.g * 255, 154.9f, 174.1f);
        Assert.InRange(colour.b * 255, 134.9f, 224.1f);
    }

    [Fact]
    public void AnimationRestartsTheCurrentStateAtARandomPoint()
    {
        Animator animator = Add<Animator>();
        // After a frame the same state, hash 42, must still be playing, restarted at a point from
        // 0 to 1 instead of the -1 seeded here.
        animator.currentStateHash = 42;
        animator.playedTime = -1;
        animator.gameObject.AddComponent<randomFrame>();
        Loop.Frame();
        Assert.Equal(42, animator.currentStateHash);
        Assert.InRange(animator.playedTime, 0, 1);
    }

    [Fact]
    public void IdleIndexIsDrawnOverEachStateMachinesRange()
    {
        Animator animator = Add<Animator>();
        HashSet<int> two = new HashSet<int>(), four = new HashSet<int>();
        // Two hundred draws make it practically certain that every index appears: OnStateEnter
        // gives 0 or 1, and OnStateEnterAs gives 0 to 3.
        for (int i = 0; i < 200; i++)
        {
            new OnStateEnter().OnStateMachineEnter(animator, 0);
            two.Add(animator.GetInteger("IdleIndex"));
            new OnStateEnterAs().OnStateMachineEnter(animator, 0);
            four.Add(animator.GetInteger("IdleIndex"));
        }
        Assert.Equal(new[] { 0, 1 }, new SortedSet<int>(two));
        Assert.Equal(new[] { 0, 1, 2, 3 }, new SortedSet<int>(four));
    }

    [Fact]
    public void CoinContactIsLoggedAndOtherTagsAreNot()
    {
        GameObject destroyer = Add<enterStarDestroyer>().gameObject;
        Collider2D coin = Add<Collider2D>("coin");
        coin.gameObject.tag = "Coin";
        // Only the Coin tag logs the intersection message; the same collider retagged Rock logs
        // nothing.
        Assert.Contains("we got intersection", Console(() => destroyer.SendMessage("OnTriggerEnter2D", coin)));
        coin.gameObject.tag = "Rock";
        Assert.DoesNotContain("we got intersection", Console(() => destroyer.SendMessage("OnTriggerEnter2D", coin)));
    }

    [Fact]
    public void VersionIsPrintedAtStart()
    {
        Add<versionControl>();
        // The expected text is the version of the assembly that defines versionControl, printed
        // during the first frame.
        Assert.Contains(typeof(versionControl).Assembly.GetName().Version.ToString(), Console(() => Loop.Frame()));
    }
}
