//Game_PlayerBorn.plctrl の操作種別です。
public enum CTRL {
	CPU = 4,	//コンピュータ（PlayerCp）
}
