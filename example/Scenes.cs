/*
 * Builds in code every scene and Resources prefab the game scripts ask for, so they run without
 * scene files. Boot fixes the screen, registers the three scenes in build order plus the menu and
 * level prefabs, and hands Engine.Build the objects that are kept. Each scene and prefab is passed
 * as a builder delegate. Some fields are set by hand before Placeholders.Fill runs, so that Fill
 * keeps the object named here. PlayGame lines the camera and every spawn point up along +z.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// The scenes and prefabs that the scripts load, built in code in their plainest working form:
    /// each prefab is a RectTransform with its script, the script's fields filled with placeholders.
    /// </summary>
    public static class Scenes
    {
        /// <summary>The screen, the kept objects, the scenes in build order and the Resources prefabs.</summary>
        public static void Boot()
        {
            Engine.SetScreen(1280, 720, 320, RuntimePlatform.Android);
            Engine.AddScene("MenuScene", MenuScene);
            Engine.AddScene("PlayGame", PlayGame);
            Engine.AddScene("Scene01", Scene01);
            MenuPrefabs();
            LevelPrefabs();
            // The builder makes the sound manager and an Ads object. Only Ads is marked
            // DontDestroyOnLoad here, and Ads is what the builder returns.
            Engine.Build(() =>
            {
                GameObject sound = new GameObject("SoundManager") { tag = "SoundManager" };
                Placeholders.Add<soundManager>(sound);
                GameObject ads = new GameObject("Ads");
                ads.AddComponent<GoogleMobileAdsImplement>();
                ads.AddComponent<GoogleAnalyticsV4>();
                Object.DontDestroyOnLoad(ads);
                return ads;
            });
        }

        static void MenuScene()
        {
            new GameObject("Canvas").AddComponent<RectTransform>();
            new GameObject("MenuController").AddComponent<MenuController>();
            MainCamera();
        }

        static void Scene01()
        {
            new GameObject("Canvas").AddComponent<RectTransform>();
            new GameObject("MainMenuScene02").AddComponent<MainMenuScene02>();
        }

        static GameObject MainCamera()
        {
            // Host.Screen finds the camera by this tag when it reports the aim.
            GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            return camera;
        }

        static void Menu(string name, Action<GameObject> build)
        {
            Engine.Resource(name, go =>
            {
                // The RectTransform is added before the build step, so Placeholders.Make sees a UI
                // parent and gives every placeholder child a RectTransform as well.
                go.AddComponent<RectTransform>();
                build(go);
            });
        }

        static void MenuPrefabs()
        {
            Menu("MainScrean", go => Placeholders.Add<MainScreenMenu>(go));
            Menu("MainMenu", go =>
            {
                MainMenuUI menu = Placeholders.Add<MainMenuUI>(go);
                // Places the two anchors 100 units above and below the menu's centre, instead of
                // both sitting at zero.
                menu.uppos.transform.localPosition = new Vector3(0, 100, 0);
                menu.downpos.transform.localPosition = new Vector3(0, -100, 0);
                go.AddComponent<openurl>();
                go.AddComponent<BtnClick>();
            });
            Menu("SettingMenu", go =>
            {
                Placeholders.Add<SettingMenu>(go);
                SoundCheck sound = go.AddComponent<SoundCheck>();
                // thisBtn is set before Fill, which skips fields that are already set. Each toggle
                // therefore gets its own named button, instead of two placeholders both called
                // thisBtn.
                sound.thisBtn = Placeholders.Make<Button>("SoundCheckBtn", go);
                Placeholders.Fill(sound);
                clickCheck click = go.AddComponent<clickCheck>();
                click.thisBtn = Placeholders.Make<Button>("clickCheckBtn", go);
                Placeholders.Fill(click);
            });
            Menu("ExitMenu", go => Placeholders.Add<ExitMenu>(go));
            Menu("MissionMenu", go =>
            {
                MissionMenu menu = Placeholders.Add<MissionMenu>(go, ("btns", 3));
                for (int i = 0; i < menu.btns.Length; i++)
                {
                    // The three mission buttons move under Bg, 300 units apart along x, and Center
                    // starts where Bg is.
                    menu.btns[i].transform.parent = menu.Bg;
                    ((RectTransform)menu.btns[i].transform).anchoredPosition = new Vector2(300 * i, 0);
                }
                menu.Center.anchoredPosition = menu.Bg.anchoredPosition;
            });
            for (int m = 1; m <= 3; m++)
            {
                // Lambdas capture variables, and m is one variable for the whole loop that ends at
                // 4. The copy gives each prefab its own mission number.
                int mission = m;
                Menu("LevelMenu_" + mission, go =>
                {
                    LevelSelection menu = Placeholders.Add<LevelSelection>(go, ("levelBtn1", 11));
                    // Element 0 gets no ButtonIndex. Buttons 1 to 10 are numbered
                    // 10*(mission-1)+i: mission 1 gives 1..10, mission 2 gives 11..20, mission 3
                    // gives 21..30.
                    for (int i = 1; i < menu.levelBtn1.Length; i++)
                        Placeholders.Add<ButtonIndex>(menu.levelBtn1[i].gameObject).indexNo = 10 * (mission - 1) + i;
                });
            }
            Menu("LoadingScrean", go => { });
            Menu("StoreMenu", go => Placeholders.Add<StoreMenu>(go));
            Menu("Guns", go => Placeholders.Add<GunsPrefab>(go));
            Menu("GunsMenu", go =>
            {
                GunsManager guns = Placeholders.Add<GunsManager>(go, ("Btns", 6), ("img", 6), ("BtnImages", 6),
                    ("UpgradeBtns", 5), ("upgaradeImages", 5), ("MainSliders", 5), ("BackSliders", 5));
                // The placeholder sliders are given a maximum of 100 so they can hold values up to
                // 100.
                foreach (Slider s in guns.MainSliders.Concat(guns.BackSliders))
                    s.maxValue = 100;
            });
            Menu("Armor", go =>
            {
                ArmorPrefab armor = Placeholders.Add<ArmorPrefab>(go, ("BGs", 4));
                // BGs[1] to BGs[3] each take one armour's buy, equip and equipped buttons and its
                // price; BGs[0] receives nothing.
                OnTab(armor.BGs[1], armor.buyButtonbuler, armor.equipButtonbuler, armor.equipedButtonbuler, armor.arm1cost);
                OnTab(armor.BGs[2], armor.buyButtonSculer, armor.equipButtonSculer, armor.equipedButtonSculer, armor.arm2cost);
                OnTab(armor.BGs[3], armor.buyButtonparma, armor.equipButtonparma, armor.equipedButtonparma, armor.arm3cost);
            });
            Menu("GoldMenu", go => Placeholders.Add<GoldMenu>(go, ("BGs", 4)));
            Menu("health", go => Placeholders.Add<HealthMenu>(go, ("BGs", 4)));
            Menu("9mmMenu", go => Placeholders.Add<PistolMenu>(go));
            Menu("SniperMenu", go => Placeholders.Add<SniperMenu>(go));
            Menu("MiniGunMenu", go => Placeholders.Add<MiniGunMenu>(go));
            Menu("Ak47Menu", go => Placeholders.Add<Ak47Menu>(go));
            Menu("BazukaMenu", go => Placeholders.Add<BazukaMenu>(go));
            Menu("UpgradePistolMenu", go => Placeholders.Add<UpgradePistolMenu>(go, ("MainSlider", 5), ("BackSlider", 5)));
            Menu("UpgradeSniperMenu", go => Placeholders.Add<UpgradeSniperMenu>(go, ("MainSlider", 6), ("BackSlider", 6)));
            Menu("UpgradeMiniGunMenu", go => Placeholders.Add<UpgradeMiniGunMenu>(go, ("MainSlider", 5), ("BackSlider", 5)));
            Menu("UpgradeBazukaMenu", go => Placeholders.Add<UpgradeBazukaMenu>(go, ("MainSlider", 5), ("BackSlider", 5)));
            Menu("UpgradeAk47Menu", go =>
            {
                UpgradeAk47Menu menu = Placeholders.Add<UpgradeAk47Menu>(go, ("MainSlider", 6), ("BackSlider", 6));
                foreach (Slider s in menu.MainSlider.Concat(menu.BackSlider))
                    s.maxValue = 100;
            });
            Menu("BuyBulletsPistol", go => Placeholders.Add<BuyBulletsPistol>(go, ("PackImages", 8)));
            Menu("BuyBulletsSniper", go => Placeholders.Add<BuyBulletsSniper>(go, ("PackImages", 8)));
            Menu("BuyBulletsMiniGun", go => Placeholders.Add<BuyBulletsMiniGun>(go, ("PackImages", 8)));
            Menu("BuyBulletsAk47", go => Placeholders.Add<BuyBulletsAk47>(go, ("PackImages", 8)));
            Menu("BuyBulletsBazuka", go => Placeholders.Add<BuyBulletsBazuka>(go, ("PackImages", 8)));
            // A Resources prefab that shares its name with the Scene01 scene registered in Boot
            // but is separate from it.
            Menu("Scene01", go => Placeholders.Add<Scene02levelCompleted>(go));
        }

        /// <summary>Each armour's buttons and price sit on its own tab, so they show with it.</summary>
        static void OnTab(Component tab, params Component[] items)
        {
            foreach (Component item in items)
                item.transform.parent = tab.transform;
        }

        static void LevelPrefabs()
        {
            Menu("Objective", go => Placeholders.Add<Objective>(go));
            Menu("Pause", go => Placeholders.Add<PauseMenu>(go));
            Menu("MissionFailed", go => Placeholders.Add<MissionFailed>(go));
            Menu("AwardPopUp", go => Placeholders.Add<AwardPopUp>(go));
            Menu("MissionCompleted", go => Placeholders.Add<MissionComplete>(go));
            Menu("RateUsPopUp", go => Placeholders.Add<RateUsPopUp>(go));
        }

        /// <summary>
        /// The HUD, the camera with its guns, the ground and the enemy spawner. The camera looks
        /// along +z from the origin and every spawn point lies on that line, so a shot through the
        /// screen centre hits the nearest enemy.
        /// </summary>
        static void PlayGame()
        {
            GameObject canvas = new GameObject("GamePlayUICanvas");
            canvas.AddComponent<RectTransform>();
            // BulletImgs is filled with 101 placeholder images. The health bar starts full at 100
            // of 100.
            UIController ui = Placeholders.Add<UIController>(canvas, ("BulletImgs", 101));
            ui.Helth.maxValue = 100;
            ui.Helth.value = 100;
            Button reload = Placeholders.Make<Button>("ReloadButton", canvas);
            Image zoomImage = Placeholders.Make<Image>("ZoomSliderImage", canvas);
            // The zoom slider is a child of its image, so it is active only while that image is.
            Slider zoom = Placeholders.Make<Slider>("ZoomGameplaySlider", zoomImage.gameObject);
            zoom.minValue = 15;
            zoom.maxValue = 60;
            Image bgZoom = Placeholders.Make<Image>("bgZoom", canvas);
            bgZoom.gameObject.SetActive(false);
            Image crosshair = Placeholders.Make<Image>("crosshairImg", canvas);

            GameObject camera = MainCamera();
            Camera fps = camera.GetComponent<Camera>();
            GunController aim = camera.AddComponent<GunController>();
            BulletLauncher launcher = camera.AddComponent<BulletLauncher>();
            // The gun camera and the six guns are all children of the main camera. The guns are
            // named Guns[0]..Guns[5], the same form Fill uses for array elements.
            Camera gunCamera = Placeholders.Make<Camera>("GunCamera", camera);
            GameObject[] guns = new GameObject[6];
            for (int i = 0; i < guns.Length; i++)
            {
                guns[i] = Placeholders.Make<GameObject>("Guns[" + i + "]", camera);
                guns[i].AddComponent<Animator>();
            }
            // Only guns[0] gets AnimatorFunctionality; guns 1 to 5 get MyGuns with their own index
            // below.
            guns[0].AddComponent<AnimatorFunctionality>();
            aim.Guns = guns;
            aim.FPScamera = fps;
            aim.Gunview = gunCamera;
            aim.minimumX = -60;
            aim.maximumX = 60;
            aim.minimumY = -30;
            aim.maximumY = 30;
            launcher.crossImg = crosshair;
            launcher.zoomImg = bgZoom;
            launcher.FpsCamera = fps;
            launcher.GunCamera = gunCamera;
            launcher.SmokeParticle = Engine.Prefab("SmokeParticle", go => { });
            launcher.BulletMark = Engine.Prefab("BulletMark", go => { });
            // Fill runs after the hand-set fields, so it only adds placeholders for the rest.
            // muzzleFlash comes from this Fill, so selfDisable can only be added after it.
            Placeholders.Fill(launcher);
            launcher.muzzleFlash.AddComponent<selfDisable>();
            for (int i = 1; i < guns.Length; i++)
            {
                // Every gun script shares the same buttons, zoom controls, cameras and guns array.
                MyGuns gun = guns[i].AddComponent<MyGuns>();
                gun.index = i;
                gun.Guns = guns;
                gun.ReloadButton = reload;
                gun.FireButton = ui.firebutton;
                gun.MiniButton = ui.minibutton;
                gun.ZoomSliderImage = zoomImage;
                gun.ZoomGameplaySlider = zoom;
                gun.bgZoom = bgZoom;
                gun.crosshairImg = crosshair;
                gun.FpsCamera = fps;
                gun.GunCamera = gunCamera;
                Placeholders.Fill(gun);
            }

            GameObject ground = new GameObject("Ground") { tag = "Ground" };
            ground.transform.position = new Vector3(0, -1, 0);
            ground.transform.localScale = new Vector3(2000, 1.2f, 2000);
            ground.AddComponent<Collider>();

            GameObject spawner = new GameObject("EnemyController");
            EnemyController enemies = spawner.AddComponent<EnemyController>();
            spawner.AddComponent<levelLoader>();
            spawner.AddComponent<PositionLoader>();
            enemies.Enemy1 = Engine.Prefab("Enemy1", go => Soldier(go, null));
            enemies.Enemy2 = Engine.Prefab("Enemy2", Paratrooper);
            enemies.smallboat = Engine.Prefab("smallboat", Boat);
            // The rocket prefab is built once, here, with the camera as its destPoint, and is
            // handed to the tanker.
            GameObject rocket = Engine.Prefab("rocket", go => go.AddComponent<MoveRocket>().destPoint = camera);
            enemies.tanker = Engine.Prefab("tanker", go => Tanker(go, rocket));
            enemies.Helicop = Engine.Prefab("Helicop", Helicopter);
            // Enemypos gets 21 points and the other five arrays 6 each. Helipos and Helipos2 are
            // single fields that Fill creates as well.
            Placeholders.Fill(enemies, ("Enemypos", 21), ("boatpos", 6), ("Tankpos", 6), ("Tankpos2", 6), ("heliposs", 6), ("heliposs2", 6));
            // Points are laid out along +z starting 8 m out, soldier points 2 m apart and all
            // others 5 m apart: Enemypos[0] at 8, Enemypos[20] at 48, boatpos[0] at 50, boatpos[1]
            // at 55.
            float distance = 8;
            foreach (GameObject point in enemies.Enemypos.Concat(enemies.boatpos).Concat(enemies.Tankpos).Concat(enemies.Tankpos2)
                .Concat(enemies.heliposs).Concat(enemies.heliposs2).Concat(new[] { enemies.Helipos, enemies.Helipos2 }))
            {
                point.transform.position = new Vector3(0, 0, distance);
                point.AddComponent<DrawGizmos>();
                distance += point.name.StartsWith("Enemypos") ? 2 : 5;
            }
        }

        /// <summary>A soldier: its enemy script, an Animator, and a head and a body that take shots.</summary>
        static void Soldier(GameObject go, GameObject parachute)
        {
            enemy soldier = go.AddComponent<enemy>();
            // For a paratrooper the parachute is assigned before Fill, so Fill keeps it instead of
            // making a placeholder.
            soldier._parashoot = parachute;
            Placeholders.Fill(soldier);
            soldier.Helth.maxValue = 100;
            go.AddComponent<Animator>();
            // The body collider sits at the soldier's origin, and the smaller head collider 0.8 m
            // above it. Their separate tags let a hit tell which part was struck.
            BodyPart(soldier, "body", new Vector3(0, 0, 0), new Vector3(1.2f, 1, 1.2f));
            BodyPart(soldier, "head", new Vector3(0, 0.8f, 0), new Vector3(0.6f, 0.6f, 0.6f));
        }

        static void BodyPart(enemy soldier, string part, Vector3 at, Vector3 size)
        {
            // The tag equals the part's name, "body" or "head". EnemyBodyParts points back at the
            // soldier's enemy script.
            GameObject go = new GameObject(part) { tag = part };
            go.transform.parent = soldier.transform;
            go.transform.localPosition = at;
            go.transform.localScale = size;
            go.AddComponent<Collider>();
            go.AddComponent<EnemyBodyParts>()._parentGameObject = soldier;
        }

        static void Paratrooper(GameObject go)
        {
            GameObject parachute = Placeholders.Make<GameObject>("_parashoot", go);
            parachute.AddComponent<Animator>();
            Soldier(go, parachute);
            go.AddComponent<Rigidbody>();
            go.AddComponent<CapsuleCollider>();
        }

        /// <summary>A boat with two soldiers that sails up to its first waypoint, 3 m nearer the camera.</summary>
        static void Boat(GameObject go)
        {
            WayPoint way = Placeholders.Add<WayPoint>(go, ("WayPoints", 2));
            way.go = true;
            way.speed = 1;
            way.MinDist = 0.5f;
            way.WayPoints[0].transform.localPosition = new Vector3(0, 0, -3);
            foreach (GameObject point in way.WayPoints)
                point.AddComponent<StayPut>();
            for (int i = 0; i < 2; i++)
            {
                GameObject soldier = Placeholders.Make<GameObject>("Enemy1", go);
                // Two soldiers ride the boat, 1.5 m apart along its z axis.
                soldier.transform.localPosition = new Vector3(0, 0, 1.5f * i);
                Soldier(soldier, null);
            }
        }

        static void Tanker(GameObject go, GameObject rocket)
        {
            go.tag = "Tanks";
            go.transform.localScale = new Vector3(3, 2, 3);
            go.AddComponent<Collider>();
            Tank tank = go.AddComponent<Tank>();
            // The shared rocket prefab is set before Fill, so Fill leaves it in place.
            tank.rocket = rocket;
            Placeholders.Fill(tank);
        }

        static void Helicopter(GameObject go)
        {
            go.tag = "Helicops";
            go.transform.localScale = new Vector3(4, 2, 4);
            go.AddComponent<Collider>();
            HeliCopter heli = Placeholders.Add<HeliCopter>(go, ("Helicopterwaypoints", 3));
            // The two rotor placeholders created by Add get different spin scripts, one for the
            // upper rotor and one for the back.
            heli.upperRooter.AddComponent<Rotatehelifan>();
            heli.backRooter.AddComponent<roate_it>();
        }
    }

    /// <summary>Leaves its parent once placed, so that it stays where it was put, as a scene object would.</summary>
    class StayPut : MonoBehaviour
    {
        void Awake()
        {
            // Clearing the parent detaches this point from the object that carried it when it was
            // built.
            transform.parent = null;
        }
    }
}
