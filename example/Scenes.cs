using UnityEngine;

/// <summary>
/// Builds the three scenes that the scripts name, "MMenu", "Game" and "Restarto", in place of the
/// editor's scenes: the objects, their colliders and the scripts' inspector fields.
/// </summary>
public static class Scenes
{
    // Blank placeholder textures for the colours C1 to C4
    static readonly Texture[] colours =
    {
        new Texture { name = "orange" }, new Texture { name = "yellow" }, new Texture { name = "green" }, new Texture { name = "red" }
    };

    // A wide, tall, thin trigger
    static readonly Vector3 wall = new Vector3(20, 20, 0.1f);

    // Registers the builder of each scene
    public static void Register()
    {
        Engine.scenes["MMenu"] = BuildMenu;
        Engine.scenes["Game"] = BuildGame;
        Engine.scenes["Restarto"] = BuildRestart;
    }

    // An object with a tag and a box collider
    static GameObject Solid(string name, string tag, Vector3 position, Vector3 size)
    {
        GameObject solid = new GameObject(name);
        solid.tag = tag;
        solid.transform.position = position;
        solid.AddComponent<Collider>().size = size;
        return solid;
    }

    static Vector3 Cube(float side)
    {
        return new Vector3(side, side, side);
    }

    static void BuildMenu()
    {
        // The menu with its two sound icons
        Menu menu = new GameObject("Menu").AddComponent<Menu>();
        menu.soundon = new GameObject("SoundOn");
        menu.soundoff = new GameObject("SoundOff");
        menu.customskin = new GUISkin();

        // The ball between two stoppers that it meets before its end points
        GameObject ball = Solid("Ball", "Ball", new Vector3(0.6f, 0, 0), Cube(0.5f));
        ball.AddComponent<Renderer>();
        ball.AddComponent<MBallMove>().C = colours;
        Solid("Stopper", "stopper", new Vector3(-2.05f, 0, 0), Cube(0.5f)).AddComponent<StopperRot>();
        Solid("Stopper", "stopper", new Vector3(3.3f, 0, 0), Cube(0.5f)).AddComponent<StopperRot>();

        // The background, and two falling cubes with the trigger that sends them back up
        new GameObject("Background").AddComponent<BGRotate>();
        Solid("Cube", "Untagged", new Vector3(-4, 14, 5), Cube(1)).AddComponent<RCubeS>();
        Solid("Cube", "Untagged", new Vector3(5, 13, 5), Cube(1)).AddComponent<RCubeS>();
        Solid("BackUp", "BackUp", new Vector3(0, -10, 5), new Vector3(40, 1, 20));
    }

    static void BuildGame()
    {
        // First the camera and the triggers that follow the ball, so the tap that starts the game moves none of them
        new GameObject("Camera").AddComponent<FollowBall>().transform.position = new Vector3(0.55f, 3, -6);
        Solid("Animate", "Animate", new Vector3(0.55f, 0, -1), wall).AddComponent<FollowBall>();
        Solid("Push", "push", new Vector3(0.55f, 0, -2), wall).AddComponent<FollowBall>();
        Solid("CC", "CC", new Vector3(0.55f, 0, 2), wall).AddComponent<FollowBall>();

        // The ball
        GameObject ball = Solid("Ball", "Ball", new Vector3(0.55f, 0, 0), Cube(0.5f));
        ball.AddComponent<Renderer>();
        BallMov ballMov = ball.AddComponent<BallMov>();
        ballMov.C = colours;
        ballMov.Ball_Sound = new AudioClip { name = "bounce" };

        // Four pairs of stoppers, and a long "side" trigger beyond each side
        for (int z = 0; z < 4; z++)
        {
            foreach (float x in new[] { -1.9f, 3.0f })
            {
                GameObject stopper = Solid("Stopper", "stopper", new Vector3(x, 0, z), Cube(0.5f));
                stopper.AddComponent<StopperRot>();
                stopper.AddComponent<MStopper>();
                stopper.AddComponent<PushF>();
            }
        }
        Solid("Side", "side", new Vector3(-2.8f, 0, 0), new Vector3(0.5f, 2, 100000));
        Solid("Side", "side", new Vector3(3.9f, 0, 0), new Vector3(0.5f, 2, 100000));

        // One row of four blocks, C1 to C4, that MixingBlocks shuffles
        GameObject[] blocks = new GameObject[4];
        for (int i = 0; i < blocks.Length; i++)
        {
            blocks[i] = Solid("Block", "C" + (i + 1), new Vector3(-1.1f + 1.1f * i, 0, 1), Cube(1));
            blocks[i].AddComponent<Renderer>().material.mainTexture = colours[i];
            blocks[i].AddComponent<PushF>();
            blocks[i].AddComponent<Animato>();
        }
        MixingBlocks row = new GameObject("Row").AddComponent<MixingBlocks>();
        row.box1 = blocks[0];
        row.box2 = blocks[1];
        row.box3 = blocks[2];
        row.box4 = blocks[3];

        // The pickup in that row, created after the blocks so that the ball meets a block first
        Solid("Pickup", "Untagged", new Vector3(Random.Range(-1.3f, 2.5f), -0.23f, 1), Cube(0.3f)).AddComponent<Collector>().Collector_Sound = new AudioClip { name = "pickup" };

        // The score and the background
        new GameObject("Score").AddComponent<ScoreHandler>().customskin = new GUISkin();
        new GameObject("Background").AddComponent<BGRotate>();
    }

    static void BuildRestart()
    {
        new GameObject("Restart").AddComponent<Restart>().customskin = new GUISkin();
    }
}
