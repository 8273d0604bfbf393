/*
 * Picks one line of manager dialogue at random when a Manager is constructed. The constructor
 * reads gameManager.gamedata.Manager, which selects one of sixteen blocks. It then rolls
 * Random.Range to choose a line inside that block and copies the matching gameManager.TextData
 * entry into ManagerTalk. Each block maps its roll onto a run of consecutive TextData indices, so
 * the block's first index plus the roll minus one gives the entry. Nothing else is stored, and the
 * result depends only on the manager value and the roll.
 */
using UnityEngine;

/// <summary>
/// Plain class, not a MonoBehaviour, so it is created with new. It keeps no reference to the
/// GameManager once the constructor returns.
/// </summary>
public class Manager{

    /// <summary>
    /// Chosen line of text, set once by the constructor, so getting a different line takes a new
    /// Manager. It stays null when gamedata.Manager matches none of the outer cases, because the
    /// outer switch has no default and a string field starts as null. Readers must handle null.
    /// </summary>
    public string ManagerTalk;

    /// <summary>
    /// gameManager must not be null, since its gamedata and TextData are dereferenced here. Only
    /// two things are read from it: the manager value that picks a block and the TextData entries
    /// the roll points at. The roll comes from UnityEngine.Random's shared state, so two Managers
    /// built from the same GameManager can carry different lines.
    /// </summary>
    public Manager(GameManager gameManager){
        // Recognised values are 1, 3, 4, 5, 8, 9, 11, 12, 13, 23, 25, 27, 28, 29, 96 and 99. Any
        // other value, zero and negatives included, skips every block. Blocks hold 15, 14 or 13
        // lines, set by the exclusive upper bound passed to Random.Range. Adding a block means
        // choosing a TextData run that no other block already uses.
        switch(gameManager.gamedata.Manager){
            //블리츠파이트
            case 1:
                //블리츠파이트의 경우 랜덤 대사가 선별 출력됨.
                switch(Random.Range(1, 16)){
                    // Random.Range with int arguments excludes the upper bound, so Range(1, 16)
                    // yields 1 to 15, and each of those values has a case below. The index is 3781
                    // plus the roll: a roll of 7 reads TextData[3788], and the whole block spans
                    // 3782 to 3796.
                    case 1:
                        ManagerTalk = gameManager.TextData[3782];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3783];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3784];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3785];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3786];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3787];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3788];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3789];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3790];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3791];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3792];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3793];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3794];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3795];
                        break;
                    // Highest reachable roll for this block, since 16 is never returned. If that
                    // bound were raised without adding a case, the new rolls would match nothing
                    // and ManagerTalk would stay null.
                    case 15:
                        ManagerTalk = gameManager.TextData[3796];
                        break;
                }
                // Ends the block for value 1, whose indices stop at 3796; the next block begins at
                // 3797. The runs for values 1 through 27, followed by 96 and 99, sit back to back
                // from 3782 to 3984.
                break;
            //오라클
            case 3:
                //오라클의 경우 랜덤 대사가 선별 출력됨.
                switch(Random.Range(1, 16)) {
                    // Same 1-to-15 roll, offset so this block reads 3797 to 3811. The index is
                    // always 3796 plus the roll: a roll of 1 gives TextData[3797] and a roll of 15
                    // gives TextData[3811].
                    case 1:
                        ManagerTalk = gameManager.TextData[3797];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3798];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3799];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3800];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3801];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3802];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3803];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3804];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3805];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3806];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3807];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3808];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3809];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3810];
                        break;
                    // Top case for the 1-to-15 roll; TextData[3811] is the last entry this block
                    // can reach.
                    case 15:
                        ManagerTalk = gameManager.TextData[3811];
                        break;
                }
                // C# requires each case section to end in a jump, so this break cannot be dropped
                // to let value 3 fall into the value 4 block.
                break;
            //이글아이
            case 4:
                //이글아이의 경우 랜덤 대사가 선별 출력됨.
                switch(Random.Range(1, 15)){
                    // Range(1, 15) gives 1 to 14 here, one line fewer than the 15-line blocks, so
                    // this block spans 3812 to 3825. Example: a roll of 10 reads 3811 + 10 =
                    // TextData[3821].
                    case 1:
                        ManagerTalk = gameManager.TextData[3812];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3813];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3814];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3815];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3816];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3817];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3818];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3819];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3820];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3821];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3822];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3823];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3824];
                        break;
                    // Last reachable case because 15 is excluded. The block's 14 entries end at
                    // TextData[3825], and the next block starts right after, at 3826.
                    case 14:
                        ManagerTalk = gameManager.TextData[3825];
                        break;
                }
                // Ends the value 4 block.
                break;
            //나이트메어
            case 5:
                //나이트메어의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16)){
                    // Back to the 1-to-15 roll for value 5, covering TextData[3826] to
                    // TextData[3840]. A roll of 4 gives 3825 + 4 = 3829.
                    case 1:
                        ManagerTalk = gameManager.TextData[3826];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3827];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3828];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3829];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3830];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3831];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3832];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3833];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3834];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3835];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3836];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3837];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3838];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3839];
                        break;
                    // Roll 15 reads TextData[3840], the end of this block's run.
                    case 15:
                        ManagerTalk = gameManager.TextData[3840];
                        break;
                }
                // Ends the value 5 block. Values 6 and 7 have no block, so a gamedata.Manager of
                // either leaves ManagerTalk null.
                break;
            //유니콘
            case 8:
                //유니콘의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16)) {
                    // Value 8 rolls 1 to 15 and reads TextData[3841] to TextData[3855]. A roll of
                    // 9 maps to 3840 + 9 = 3849.
                    case 1:
                        ManagerTalk = gameManager.TextData[3841];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3842];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3843];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3844];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3845];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3846];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3847];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3848];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3849];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3850];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3851];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3852];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3853];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3854];
                        break;
                    // Top roll for value 8; the block ends at TextData[3855].
                    case 15:
                        ManagerTalk = gameManager.TextData[3855];
                        break;
                }
                // Ends the value 8 block.
                break;
            //AMP9
            case 9:
                //AMP9의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 14)){
                    // Range(1, 14) gives only 1 to 13, the smallest block, covering TextData[3856]
                    // to TextData[3868]. Example: roll 13 gives 3855 + 13 = 3868. A case for 14
                    // would never run unless the upper bound became 15.
                    case 1:
                        ManagerTalk = gameManager.TextData[3856];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3857];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3858];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3859];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3860];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3861];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3862];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3863];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3864];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3865];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3866];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3867];
                        break;
                    // Highest roll this block can produce, so TextData[3868] is its last line and
                    // the following block starts at 3869.
                    case 13:
                        ManagerTalk = gameManager.TextData[3868];
                        break;
                }
                // Ends the value 9 block. Value 10 has no block and leaves ManagerTalk null.
                break;
            //데몬
            case 11:
                //데몬의 경우 랜덤 대사가 선별 출력됨.
                switch(Random.Range(1, 16)){
                    // Value 11 uses the 1-to-15 roll over TextData[3869] to TextData[3883]. Roll 2
                    // reads 3868 + 2 = 3870.
                    case 1:
                        ManagerTalk = gameManager.TextData[3869];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3870];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3871];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3872];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3873];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3874];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3875];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3876];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3877];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3878];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3879];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3880];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3881];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3882];
                        break;
                    // Roll 15 reads TextData[3883], the last line for value 11.
                    case 15:
                        ManagerTalk = gameManager.TextData[3883];
                        break;
                }
                // Ends the value 11 block.
                break;
            //다크게이머
            case 12:
                //다크게이머의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 14)){
                    // Like value 9, value 12 rolls 1 to 13 via Range(1, 14), over TextData[3884]
                    // to TextData[3896]. Roll 6 reads 3883 + 6 = 3889.
                    case 1:
                        ManagerTalk = gameManager.TextData[3884];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3885];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3886];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3887];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3888];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3889];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3890];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3891];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3892];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3893];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3894];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3895];
                        break;
                    // Roll 13 is the top; TextData[3896] closes this block and 3897 opens the
                    // next.
                    case 13:
                        ManagerTalk = gameManager.TextData[3896];
                        break;
                }
                // Ends the value 12 block.
                break;
            //이니셜
            case 13:
                //이니셜의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 15)){
                    // Value 13 rolls 1 to 14 via Range(1, 15), reading TextData[3897] to
                    // TextData[3910]. Roll 14 reads 3896 + 14 = 3910.
                    case 1:
                        ManagerTalk = gameManager.TextData[3897];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3898];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3899];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3900];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3901];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3902];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3903];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3904];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3905];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3906];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3907];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3908];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3909];
                        break;
                    // Highest reachable roll; the 15 passed to Random.Range is never returned.
                    case 14:
                        ManagerTalk = gameManager.TextData[3910];
                        break;
                }
                // Ends the value 13 block. Values 14 through 22 have no block.
                break;
            //비엔피디
            case 23:
                //비엔피디의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16)){
                    // Value 23 rolls 1 to 15 over TextData[3911] to TextData[3925]. Roll 8 reads
                    // 3910 + 8 = 3918.
                    case 1:
                        ManagerTalk = gameManager.TextData[3911];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3912];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3913];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3914];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3915];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3916];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3917];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3918];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3919];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3920];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3921];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3922];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3923];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3924];
                        break;
                    // Roll 15 ends the value 23 run at TextData[3925].
                    case 15:
                        ManagerTalk = gameManager.TextData[3925];
                        break;
                }
                // Ends the value 23 block. Value 24 has no block.
                break;
            //비엔피디
            case 25:
                //비엔피디의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16)){
                    // Value 25 uses its own run, TextData[3926] to TextData[3940], even though its
                    // block is built the same way as the one for 23. Roll 11 reads 3925 + 11 =
                    // 3936.
                    case 1:
                        ManagerTalk = gameManager.TextData[3926];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3927];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3928];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3929];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3930];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3931];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3932];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3933];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3934];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3935];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3936];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3937];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3938];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3939];
                        break;
                    // Top of the value 25 run, TextData[3940].
                    case 15:
                        ManagerTalk = gameManager.TextData[3940];
                        break;
                }
                // Ends the value 25 block. Value 26 has no block.
                break;
            //비엔피디
            case 27:
                //비엔피디의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16)){
                    // Value 27 reads TextData[3941] to TextData[3955], continuing the back-to-back
                    // sequence that starts at 3782 for value 1. Roll 3 reads 3940 + 3 = 3943.
                    case 1:
                        ManagerTalk = gameManager.TextData[3941];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3942];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3943];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3944];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3945];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3946];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3947];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3948];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3949];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3950];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3951];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3952];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3953];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3954];
                        break;
                    // Roll 15 reaches TextData[3955]. Index 3956, right after it, belongs to value
                    // 96, not to value 28.
                    case 15:
                        ManagerTalk = gameManager.TextData[3955];
                        break;
                }
                // Ends the value 27 block.
                break;
            //비엔피디
            case 28:
                //비엔피디의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16))
                {
                    // Value 28 leaves the shared sequence and reads TextData[4458] to
                    // TextData[4472]. Roll 5 reads 4457 + 5 = 4462. Editing this block means
                    // keeping those indices matched to the text table, not to the neighbouring
                    // blocks.
                    case 1:
                        ManagerTalk = gameManager.TextData[4458];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[4459];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[4460];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[4461];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[4462];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[4463];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[4464];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[4465];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[4466];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[4467];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[4468];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[4469];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[4470];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[4471];
                        break;
                    // Roll 15 gives TextData[4472], the end of the value 28 run.
                    case 15:
                        ManagerTalk = gameManager.TextData[4472];
                        break;
                }
                // Ends the value 28 block.
                break;
            //비엔피디
            case 29:
                //비엔피디의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16))
                {
                    // Value 29 also has a separate run, TextData[5037] to TextData[5051], apart
                    // from both the shared sequence and value 28's run. Roll 12 reads 5036 + 12 =
                    // 5048.
                    case 1:
                        ManagerTalk = gameManager.TextData[5037];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[5038];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[5039];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[5040];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[5041];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[5042];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[5043];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[5044];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[5045];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[5046];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[5047];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[5048];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[5049];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[5050];
                        break;
                    // Top roll for value 29, TextData[5051].
                    case 15:
                        ManagerTalk = gameManager.TextData[5051];
                        break;
                }
                // Ends the value 29 block. Values 30 through 95 have no block.
                break;
            //킬러버니
            case 96:
                //킬러버니의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 16)){
                    // Value 96 rolls 1 to 15 and picks up right after value 27's run, reading
                    // TextData[3956] to TextData[3970]. Roll 1 reads 3955 + 1 = 3956.
                    case 1:
                        ManagerTalk = gameManager.TextData[3956];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3957];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3958];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3959];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3960];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3961];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3962];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3963];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3964];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3965];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3966];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3967];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3968];
                        break;
                    case 14:
                        ManagerTalk = gameManager.TextData[3969];
                        break;
                    // Roll 15 reaches TextData[3970], and value 99's run begins at 3971.
                    case 15:
                        ManagerTalk = gameManager.TextData[3970];
                        break;
                }
                // Ends the value 96 block. Values 97 and 98 have no block.
                break;
            //클럽 꿀바
            case 99:
                //클럽 꿀바의 경우 랜덤 대사가 선별 출력됨.
                switch (Random.Range(1, 15)){
                    // Value 99 rolls 1 to 14 via Range(1, 15) over TextData[3971] to
                    // TextData[3984], the highest index in the sequence that starts at 3782. Roll
                    // 14 reads 3970 + 14 = 3984.
                    case 1:
                        ManagerTalk = gameManager.TextData[3971];
                        break;
                    case 2:
                        ManagerTalk = gameManager.TextData[3972];
                        break;
                    case 3:
                        ManagerTalk = gameManager.TextData[3973];
                        break;
                    case 4:
                        ManagerTalk = gameManager.TextData[3974];
                        break;
                    case 5:
                        ManagerTalk = gameManager.TextData[3975];
                        break;
                    case 6:
                        ManagerTalk = gameManager.TextData[3976];
                        break;
                    case 7:
                        ManagerTalk = gameManager.TextData[3977];
                        break;
                    case 8:
                        ManagerTalk = gameManager.TextData[3978];
                        break;
                    case 9:
                        ManagerTalk = gameManager.TextData[3979];
                        break;
                    case 10:
                        ManagerTalk = gameManager.TextData[3980];
                        break;
                    case 11:
                        ManagerTalk = gameManager.TextData[3981];
                        break;
                    case 12:
                        ManagerTalk = gameManager.TextData[3982];
                        break;
                    case 13:
                        ManagerTalk = gameManager.TextData[3983];
                        break;
                    // Last reachable case for value 99; no roll reaches past TextData[3984].
                    case 14:
                        ManagerTalk = gameManager.TextData[3984];
                        break;
                }
                // Ends value 99, the final block. Values above 99 leave ManagerTalk null.
                break;
        }
    }
}
