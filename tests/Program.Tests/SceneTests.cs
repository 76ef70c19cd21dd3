using System;
using SDK.Lib;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class SceneTests
    {
        public SceneTests()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        [Fact]
        public void HexagonFormation_GivesRingsAtSpacing()
        {
            FormationDataStruct[] pos = new FormationDataStruct[20];
            new HexagonFormation().initPos(ref pos, 0, 0, 20);
            Assert.Equal(-1, pos[0].preIndex);
            Assert.Equal(new Vector2(1.1f, 0), pos[1].position);
            Assert.Equal(new Vector2(0.55f, 0.95f), pos[2].position);
            Assert.Equal(0, pos[6].preIndex);
            Assert.Equal(new Vector2(1.1f, 1.91f), pos[9].position);
            Assert.Equal(2, pos[9].preIndex);
            Assert.Equal(1, pos[18].preIndex);
            Assert.Equal(new Vector2(3.3f, 0), pos[19].position);
            Assert.Equal(7, pos[19].preIndex);
        }

        [Fact]
        public void SteerForCohesion_GivesContributionAndWeight()
        {
            SteerForCohesion2D steer = new SteerForCohesion2D();
            steer.Vehicle = new Vehicle2D { Position = Vector2.zero, Radius = 0.5f };
            Vector2 far = steer.CalculateNeighborContribution(new Vehicle2D { Position = new Vector2(4, 0), Radius = 0.5f });
            Assert.Equal(0.25f, far.x, 4);
            Assert.Equal(10.9375f, steer.Weight, 4);
            Assert.Equal(Vector2.zero, steer.CalculateNeighborContribution(new Vehicle2D { Position = new Vector2(0.5f, 0), Radius = 0.5f }));
            Assert.Equal(0f, steer.Weight);
        }

        [Fact]
        public void PlaneFormation_GivesRingsAndEffectScales()
        {
            FormationDataStruct[] pos = new FormationDataStruct[13];
            float effectScale = 1, arrowScale = 1;
            new PlaneFormation().initPos(ref pos, ref effectScale, ref arrowScale, 0, 0, 13);
            Assert.Equal(new Vector2(0.5f, 0), pos[1].position);
            Assert.Equal(new Vector2(0.31f, 0.39f), pos[2].position);
            Assert.Equal(0, pos[7].preIndex);
            Assert.Equal(new Vector2(1f, 0), pos[8].position);
            Assert.Equal(1, pos[8].preIndex);
            Assert.Equal(1.5f, effectScale);
            Assert.Equal(1.2f, arrowScale);
        }

        [Fact]
        public void PlaneFormation_RingOneLinksToCentreWhateverTheBaseCount()
        {
            ExcelManager.param_SnowBallBasic.CircleNum_B = 3;
            FormationDataStruct[] pos = new FormationDataStruct[5];
            float effectScale = 1, arrowScale = 1;
            new PlaneFormation().initPos(ref pos, ref effectScale, ref arrowScale, 2, 2, 5);
            Assert.Equal(0, pos[4].preIndex);
            Assert.Equal(new Vector2(2.5f, 2), pos[1].position);
        }
    }
}
