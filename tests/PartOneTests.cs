/*
 * Two play tests drive components frame by frame at the default 0.1 s step. In the first, a menu
 * camera eases to a new mount. In the second, an effect offsets itself, dims its light, then
 * replaces itself with a follow-up object.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class PartOneTests : Play
{
    [Fact]
    public void MenuCameraClosesOnANewMountWiderWhileMovingAndAtSixtyAtRest()
    {
        var camera = Make("camera");
        var control = camera.AddComponent<MenuCamControl_JS>();
        control.cameraComponent = camera.AddComponent<Camera>();
        control.currentMount = Make("home").transform;
        var far = Make("far").transform;
        far.position = new Vector3(10, 0, 0);
        far.rotation = new Quaternion(0, 0.7071068f, 0, 0.7071068f);
        Frames(1);
        Assert.Equal(60, control.cameraComponent.fieldOfView);

        control.setMount(far);
        Frames(1);
        // After one 0.1 s frame the camera has covered a tenth of the 10-unit gap, reaching x = 1,
        // while the field of view is widened to 61.
        Assert.Equal(1, camera.transform.position.x, 4);
        Assert.Equal(61, control.cameraComponent.fieldOfView, 4);
        // The target rotation is 90 degrees about y, with a y component of about 0.7071, so a
        // tenth of the way gives about 0.07.
        Assert.InRange(camera.transform.rotation.y, 0.05f, 0.1f);
        Frames(300);
        Assert.Equal(10, camera.transform.position.x, 4);
        Assert.Equal(0.7071068f, camera.transform.rotation.y, 4);
        Assert.Equal(60, control.cameraComponent.fieldOfView, 4);
    }

    [Fact]
    public void EffectMovesByItsOffsetDimsThenSpawnsItsFollowUpAtItsPoseAndIsRemoved()
    {
        var effect = Make("effect");
        effect.transform.position = new Vector3(1, 0, 0);
        var light = effect.AddComponent<Light>();
        var setting = effect.AddComponent<ParticleSetting>();
        setting.PositionOffset = new Vector3(0, 2, 0);
        setting.RandomRotation = true;
        setting.SpawnEnd = Make("spark");
        Frames(1);
        Assert.Equal(new Vector3(1, 2, 0), effect.transform.position);
        Assert.NotEqual(Quaternion.identity, effect.transform.rotation);
        // The light loses 0.05 per frame, giving 0.95 after one frame and 0.5 after ten.
        Assert.Equal(0.95, light.intensity, 4);

        Frames(9);
        Assert.True(effect);
        Assert.Equal(0.5, light.intensity, 4);
        Frames(3);
        Assert.False(effect);
        // Inactive objects are searched too, and exactly one clone of the follow-up must exist.
        var spawned = Object.FindObjectsOfType<GameObject>(true).Single(o => o.name == "spark(Clone)");
        Assert.Equal(effect.transform.position, spawned.transform.position);
        Assert.Equal(effect.transform.rotation, spawned.transform.rotation);
    }
}
