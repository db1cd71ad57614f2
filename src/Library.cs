/*
 * Builds the board layouts for every level as 9 by 8 boolean masks, one SingleLevel per level,
 * kept in order in Levels.stage.
 */
using UnityEngine;
using System.Collections.Generic;

public class Library : MonoBehaviour
{
    public class Levels
    {
        public List<SingleLevel> stage;
        public Levels()
        {
            stage = new List<SingleLevel>();
            //I Level
            stage.Add(new SingleLevel());
            // Indices 1 to 7 cover the inner cells; row 0, row 8 and column 0 stay true in every
            // level.
            for (int i = 1; i < 8; i++)
                for (int j = 1; j<8; j++)
                {
                    stage[0].cell[i, j] = false;
                }
            //II Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    // Cells with j >= |i - 4| become false. For i = 1 that is j >= 3, and (1, 2)
                    // is added, so only (1, 1) stays true; i = 7 likewise keeps only (7, 1); i = 4
                    // clears the whole row.
                    if (j >= Mathf.Abs(i-4) || ((i==1 && j ==2)||(i==1 && j ==7)||(i==7 && j ==2)))
                        stage[1].cell[i, j] = false;
                }
            //III Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[2].cell[i, j] = false;
                }
            // Levels III to XI clear the whole inner area, then mark their listed cells true
            // again.
            stage[2].cell[1, 5] = true;
            stage[2].cell[2, 5] = true;
            stage[2].cell[1, 4] = true;
            stage[2].cell[7, 5] = true;
            stage[2].cell[6, 5] = true;
            stage[2].cell[7, 4] = true;
            //IV Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[3].cell[i, j] = false;
                }
            stage[3].cell[1, 7] = true;
            stage[3].cell[2, 7] = true;
            stage[3].cell[1, 6] = true;
            stage[3].cell[7, 4] = true;
            stage[3].cell[6, 4] = true;
            stage[3].cell[7, 3] = true;

            //V Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[4].cell[i, j] = false;
                }
            stage[4].cell[2, 3] = true;
            stage[4].cell[1, 2] = true;

            stage[4].cell[6, 3] = true;
            stage[4].cell[7, 2] = true;
            //VI Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[5].cell[i, j] = false;
                }
            stage[5].cell[4, 3] = true;
            stage[5].cell[4, 4] = true;
            stage[5].cell[4, 5] = true;


            //VII Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[6].cell[i, j] = false;
                }
            stage[6].cell[4, 3] = true;
            stage[6].cell[3, 3] = true;
            stage[6].cell[5, 3] = true;

            //VIII Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[7].cell[i, j] = false;
                }
            stage[7].cell[4, 2] = true;
            stage[7].cell[4, 1] = true;

            //IX Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[8].cell[i, j] = false;
                }
            stage[8].cell[1, 6] = true;
            stage[8].cell[7, 6] = true;
            stage[8].cell[1, 2] = true;
            stage[8].cell[7, 2] = true;
            stage[8].cell[4, 1] = true;

            //X Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[9].cell[i, j] = false;
                }
            stage[9].cell[4, 6] = true;
            stage[9].cell[4, 7] = true;
            stage[9].cell[4, 2] = true;

            //XI Level
            stage.Add(new SingleLevel());
            for (int i = 1; i < 8; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[10].cell[i, j] = false;
                }
            stage[10].cell[1, 3] = true;
            stage[10].cell[2, 4] = true;
            stage[10].cell[3, 4] = true;
            stage[10].cell[4, 5] = true;

            //XII Level
            stage.Add(new SingleLevel());
            // j starts at 2, so column 1 stays true as well.
            for (int i = 1; i < 8; i++)
                for (int j = 2; j < 8; j++)
                {
                    stage[11].cell[i, j] = false;
                }

            //XIII Level
            stage.Add(new SingleLevel());
            // i runs from 2 to 6, so rows 1 and 7 stay true as well.
            for (int i = 2; i < 7; i++)
                for (int j = 1; j < 8; j++)
                {
                    stage[12].cell[i, j] = false;
                }

            //XIV Level
            stage.Add(new SingleLevel());
            // Both limits are narrowed, so rows 1 and 7 and column 1 stay true.
            for (int i = 2; i < 7; i++)
                for (int j = 2; j < 8; j++)
                {
                    stage[13].cell[i, j] = false;
                }
            
        }


        public class SingleLevel
        { 
        
        public bool[,] cell;

        public SingleLevel()
        {
            // The first index runs 0 to 8 and the second 0 to 7; every cell starts true and each
            // level sets its own cells to false.
            cell = new bool[9,8];
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < 8; j++)
                    cell[i, j] = true;
        }
        
        }
        
        
    }

    

    
    
}
