/*
 * Converts between raw protobuf byte streams and typed message objects from the network namespace,
 * keyed by a ProtoID value. ParseFrom switches on the ID, calls Serializer.Deserialize with the
 * matching generic type and returns the result as object, or null for an ID it does not list.
 * Serialize switches on the ID, casts the supplied object to the matching type and writes it with
 * Serializer.Serialize. The class holds no state, so calls can come in any order. The ID itself is
 * never read from or written to the stream, so callers must carry it next to the body.
 */
using System.IO;
using ProtoBuf;

/// <summary>
/// Only static methods and no fields, so instances carry nothing and each call depends solely on
/// its arguments. Adding a message type means adding one case to each of the two switches below. A
/// type that is only added to ParseFrom can still be read, but Serialize will write nothing for it.
/// </summary>
public class ProtoSerializer
{
    /// <summary>
    /// Reads one message body from stream as the type chosen by protoType and returns it boxed as
    /// object, so the caller must cast it back to the type named by the same ID. Example:
    /// (network.sc_car_bet_reply)ParseFrom(ProtoID.sc_car_bet_reply, s) yields a usable reply,
    /// while casting that result to any other network type throws InvalidCastException. Exceptions
    /// raised by Deserialize on malformed bytes are not caught here and reach the caller.
    /// </summary>
    public static object ParseFrom(ProtoID protoType, Stream stream)
    {
        // The lookup is an exact match on the enum value. The order of the cases and the group
        // headers do not affect which case runs; they only arrange the list for readers. C#
        // rejects duplicate case labels, so each ID can map to only one type in this switch. Two
        // enum members that share a numeric value would also clash here.
        switch(protoType)
        {
            //活动
            case ProtoID.sc_activity_config_info_update: return Serializer.Deserialize<network.sc_activity_config_info_update>(stream);
            // Protobuf-net's Deserialize reads from the stream's current position up to its end,
            // because a protobuf body carries no length of its own. The stream passed here must
            // therefore hold exactly one body, for example a MemoryStream over just those bytes.
            // Any trailing bytes would be merged into the same object.
            case ProtoID.cs_activity_info_query_req: return Serializer.Deserialize<network.cs_activity_info_query_req>(stream);
            // Each case repeats one pattern: the enum member and the generic argument name the
            // same type. If they disagree, the bytes are read under the wrong field layout.
            // Protobuf bodies carry field numbers rather than type names, so such a mix-up does
            // not fail for that reason alone. It can instead yield an object whose fields come
            // only from the numbers the two types share.
            case ProtoID.sc_activity_info_query_reply: return Serializer.Deserialize<network.sc_activity_info_query_reply>(stream);
            case ProtoID.cs_activity_draw_req: return Serializer.Deserialize<network.cs_activity_draw_req>(stream);
            case ProtoID.sc_activity_draw_reply: return Serializer.Deserialize<network.sc_activity_draw_reply>(stream);
            // The task pay messages are listed within the activity group. Placement in the switch
            // has no effect on dispatch, so moving a case between groups changes nothing at run
            // time as long as the same ID and type stay paired.
            case ProtoID.cs_task_pay_award_request: return Serializer.Deserialize<network.cs_task_pay_award_request>(stream);
            case ProtoID.sc_task_pay_award_response: return Serializer.Deserialize<network.sc_task_pay_award_response>(stream);
            // Request and reply entries of one feature sit side by side but are independent cases.
            // Parsing the reply does not depend on its request having been parsed first, and the
            // reverse is also true.
            case ProtoID.sc_task_pay_info_response: return Serializer.Deserialize<network.sc_task_pay_info_response>(stream);
            case ProtoID.cs_task_pay_info_request: return Serializer.Deserialize<network.cs_task_pay_info_request>(stream);
            //金猫
            case ProtoID.sc_gold_cat_info_response: return Serializer.Deserialize<network.sc_gold_cat_info_response>(stream);
            // Any ID can be parsed through this switch regardless of its cs_ or sc_ prefix. The
            // method applies no direction check, so incoming and outgoing message kinds are
            // handled identically.
            case ProtoID.cs_gold_cat_info_request: return Serializer.Deserialize<network.cs_gold_cat_info_request>(stream);
            //开心跑车
            case ProtoID.cs_car_enter_req: return Serializer.Deserialize<network.cs_car_enter_req>(stream);
            // Every case returns directly from inside the switch, so there is no fall-through to
            // guard against and no break is needed. Control leaves the method as soon as
            // Deserialize returns or throws.
            case ProtoID.sc_car_enter_reply: return Serializer.Deserialize<network.sc_car_enter_reply>(stream);
            case ProtoID.cs_car_exit_req: return Serializer.Deserialize<network.cs_car_exit_req>(stream);
            case ProtoID.sc_car_exit_reply: return Serializer.Deserialize<network.sc_car_exit_reply>(stream);
            case ProtoID.cs_car_master_req: return Serializer.Deserialize<network.cs_car_master_req>(stream);
            case ProtoID.sc_car_master_reply: return Serializer.Deserialize<network.sc_car_master_reply>(stream);
            case ProtoID.cs_car_bet_req: return Serializer.Deserialize<network.cs_car_bet_req>(stream);
            case ProtoID.sc_car_bet_reply: return Serializer.Deserialize<network.sc_car_bet_reply>(stream);
            case ProtoID.cs_car_rebet_req: return Serializer.Deserialize<network.cs_car_rebet_req>(stream);
            case ProtoID.sc_car_rebet_reply: return Serializer.Deserialize<network.sc_car_rebet_reply>(stream);
            case ProtoID.cs_car_master_list_req: return Serializer.Deserialize<network.cs_car_master_list_req>(stream);
            // The car list request and reply IDs are handled one by one. Among them
            // cs_car_master_list_req has an entry here, and the switch does not require every
            // request to have a reply listed next to it.
            case ProtoID.cs_car_user_list_req: return Serializer.Deserialize<network.cs_car_user_list_req>(stream);
            case ProtoID.sc_car_user_list_reply: return Serializer.Deserialize<network.sc_car_user_list_reply>(stream);
            // The switch treats this member like any other entry despite its mix of prefix and
            // suffix. What matters for dispatch is only that the enum member and the network type
            // carry the same spelling, which C# checks at build time.
            case ProtoID.sc_car_result_history_req: return Serializer.Deserialize<network.sc_car_result_history_req>(stream);
            case ProtoID.sc_car_master_wait_list_reply: return Serializer.Deserialize<network.sc_car_master_wait_list_reply>(stream);
            case ProtoID.sc_car_master_info_reply: return Serializer.Deserialize<network.sc_car_master_info_reply>(stream);
            case ProtoID.sc_car_status_reply: return Serializer.Deserialize<network.sc_car_status_reply>(stream);
            case ProtoID.sc_car_room_info_reply: return Serializer.Deserialize<network.sc_car_room_info_reply>(stream);
            case ProtoID.sc_car_hint_reply: return Serializer.Deserialize<network.sc_car_hint_reply>(stream);
            case ProtoID.sc_car_result_reply: return Serializer.Deserialize<network.sc_car_result_reply>(stream);
            // When Deserialize sees a field number the target type does not define, it skips that
            // field. This lets a stream carrying extra fields still yield a car pool reply, with
            // only the known fields filled.
            case ProtoID.sc_car_pool_reply: return Serializer.Deserialize<network.sc_car_pool_reply>(stream);
            case ProtoID.cs_car_add_money_req: return Serializer.Deserialize<network.cs_car_add_money_req>(stream);
            case ProtoID.sc_car_add_money_reply: return Serializer.Deserialize<network.sc_car_add_money_reply>(stream);
            case ProtoID.cs_car_syn_in_game_state_req: return Serializer.Deserialize<network.cs_car_syn_in_game_state_req>(stream);
            case ProtoID.sc_car_query_pool_win_player_reply: return Serializer.Deserialize<network.sc_car_query_pool_win_player_reply>(stream);
            // The car pool query request follows its reply in this list. Order does not matter for
            // dispatch: a switch on an enum compares values, and no case is tried before another
            // in any way a caller can observe.
            case ProtoID.cs_car_query_pool_win_player_req: return Serializer.Deserialize<network.cs_car_query_pool_win_player_req>(stream);
            //牛牛宝箱
            case ProtoID.cs_player_niu_room_chest_draw: return Serializer.Deserialize<network.cs_player_niu_room_chest_draw>(stream);
            // The chest draw request type name starts with cs_player while its reply starts with
            // sc_niu. The switch does not derive one name from the other; each ID lists its own
            // type explicitly, so renaming one side means editing both switches.
            case ProtoID.sc_niu_room_chest_draw_reply: return Serializer.Deserialize<network.sc_niu_room_chest_draw_reply>(stream);
            case ProtoID.sc_niu_room_chest_info_update: return Serializer.Deserialize<network.sc_niu_room_chest_info_update>(stream);
            case ProtoID.sc_niu_room_chest_times_update: return Serializer.Deserialize<network.sc_niu_room_chest_times_update>(stream);
            //公共逻辑
            case ProtoID.cs_common_heartbeat: return Serializer.Deserialize<network.cs_common_heartbeat>(stream);
            // Heartbeat, proto count and proto clean messages pass through the same generic path
            // as game messages. A caller that wants to treat them specially must branch on the ID
            // before or after this call, because this method only picks a type.
            case ProtoID.sc_common_heartbeat_reply: return Serializer.Deserialize<network.sc_common_heartbeat_reply>(stream);
            case ProtoID.cs_common_proto_count: return Serializer.Deserialize<network.cs_common_proto_count>(stream);
            case ProtoID.sc_common_proto_count: return Serializer.Deserialize<network.sc_common_proto_count>(stream);
            case ProtoID.cs_common_proto_clean: return Serializer.Deserialize<network.cs_common_proto_clean>(stream);
            case ProtoID.sc_common_proto_clean: return Serializer.Deserialize<network.sc_common_proto_clean>(stream);
            case ProtoID.cs_common_bug_feedback: return Serializer.Deserialize<network.cs_common_bug_feedback>(stream);
            // The bug feedback pair shows that a cs_ and an sc_ member can share a name tail while
            // still naming two distinct network types. Each case must keep its own prefix in both
            // the enum member and the generic argument.
            case ProtoID.sc_common_bug_feedback: return Serializer.Deserialize<network.sc_common_bug_feedback>(stream);
            //百人常规
            case ProtoID.sc_hundred_niu_room_state_update: return Serializer.Deserialize<network.sc_hundred_niu_room_state_update>(stream);
            // For the hundred-player niu room the enter request and reply map to their own types.
            // The caller obtains, for example, a sc_hundred_niu_enter_room_reply only by casting
            // the returned object after passing that exact ID.
            case ProtoID.cs_hundred_niu_enter_room_req: return Serializer.Deserialize<network.cs_hundred_niu_enter_room_req>(stream);
            case ProtoID.sc_hundred_niu_enter_room_reply: return Serializer.Deserialize<network.sc_hundred_niu_enter_room_reply>(stream);
            case ProtoID.cs_hundred_niu_player_list_query_req: return Serializer.Deserialize<network.cs_hundred_niu_player_list_query_req>(stream);
            case ProtoID.sc_hundred_niu_player_list_query_reply: return Serializer.Deserialize<network.sc_hundred_niu_player_list_query_reply>(stream);
            case ProtoID.cs_hundred_niu_free_set_chips_req: return Serializer.Deserialize<network.cs_hundred_niu_free_set_chips_req>(stream);
            case ProtoID.sc_hundred_niu_free_set_chips_reply: return Serializer.Deserialize<network.sc_hundred_niu_free_set_chips_reply>(stream);
            case ProtoID.sc_hundred_niu_free_set_chips_update: return Serializer.Deserialize<network.sc_hundred_niu_free_set_chips_update>(stream);
            case ProtoID.cs_hundred_niu_sit_down_req: return Serializer.Deserialize<network.cs_hundred_niu_sit_down_req>(stream);
            case ProtoID.sc_hundred_niu_sit_down_reply: return Serializer.Deserialize<network.sc_hundred_niu_sit_down_reply>(stream);
            // Seat and gold change updates in this group are messages that arrive without a
            // matching request ID in the list. The switch does not distinguish pushed updates from
            // replies; both are plain ID-to-type entries.
            case ProtoID.sc_hundred_niu_seat_player_info_update: return Serializer.Deserialize<network.sc_hundred_niu_seat_player_info_update>(stream);
            case ProtoID.cs_hundred_be_master_req: return Serializer.Deserialize<network.cs_hundred_be_master_req>(stream);
            case ProtoID.sc_hundred_be_master_reply: return Serializer.Deserialize<network.sc_hundred_be_master_reply>(stream);
            case ProtoID.cs_hundred_query_master_list_req: return Serializer.Deserialize<network.cs_hundred_query_master_list_req>(stream);
            case ProtoID.sc_hundred_query_master_list_reply: return Serializer.Deserialize<network.sc_hundred_query_master_list_reply>(stream);
            case ProtoID.cs_hundred_niu_in_game_syn_req: return Serializer.Deserialize<network.cs_hundred_niu_in_game_syn_req>(stream);
            case ProtoID.cs_hundred_leave_room_req: return Serializer.Deserialize<network.cs_hundred_leave_room_req>(stream);
            case ProtoID.sc_hundred_leave_room_reply: return Serializer.Deserialize<network.sc_hundred_leave_room_reply>(stream);
            case ProtoID.cs_hundred_query_winning_rec_req: return Serializer.Deserialize<network.cs_hundred_query_winning_rec_req>(stream);
            case ProtoID.sc_hundred_query_winning_rec_reply: return Serializer.Deserialize<network.sc_hundred_query_winning_rec_reply>(stream);
            case ProtoID.sc_hundred_player_gold_change_update: return Serializer.Deserialize<network.sc_hundred_player_gold_change_update>(stream);
            // The pool winner query request is listed here without a matching hundred-room reply
            // case. For that kind of reply ID, ParseFrom reaches the default branch and yields
            // null.
            case ProtoID.cs_hundred_query_pool_win_player_req: return Serializer.Deserialize<network.cs_hundred_query_pool_win_player_req>(stream);
            //道具（常规用）
            case ProtoID.sc_items_update: return Serializer.Deserialize<network.sc_items_update>(stream);
            // Item add, update, delete and init updates each have their own type even though they
            // may share fields. Parsing add bytes with the delete ID would read them under the
            // delete layout rather than fail outright, so the ID must come from the same frame as
            // the body.
            case ProtoID.sc_items_add: return Serializer.Deserialize<network.sc_items_add>(stream);
            case ProtoID.sc_items_delete: return Serializer.Deserialize<network.sc_items_delete>(stream);
            case ProtoID.sc_items_init_update: return Serializer.Deserialize<network.sc_items_init_update>(stream);
            case ProtoID.cs_item_use_req: return Serializer.Deserialize<network.cs_item_use_req>(stream);
            case ProtoID.sc_item_use_reply: return Serializer.Deserialize<network.sc_item_use_reply>(stream);
            //拉霸
            case ProtoID.cs_laba_enter_room_req: return Serializer.Deserialize<network.cs_laba_enter_room_req>(stream);
            // The slot machine room, spin and pool messages are read as their own types. The pool
            // update is a single case like the others; any periodic handling of it belongs to the
            // caller.
            case ProtoID.sc_laba_enter_room_reply: return Serializer.Deserialize<network.sc_laba_enter_room_reply>(stream);
            case ProtoID.cs_laba_leave_room_req: return Serializer.Deserialize<network.cs_laba_leave_room_req>(stream);
            case ProtoID.sc_laba_leave_room_reply: return Serializer.Deserialize<network.sc_laba_leave_room_reply>(stream);
            case ProtoID.sc_laba_pool_num_update: return Serializer.Deserialize<network.sc_laba_pool_num_update>(stream);
            case ProtoID.cs_laba_spin_req: return Serializer.Deserialize<network.cs_laba_spin_req>(stream);
            case ProtoID.sc_laba_spin_reply: return Serializer.Deserialize<network.sc_laba_spin_reply>(stream);
            // Game task and box messages sit under the slot machine header yet are general
            // entries. Their placement only groups the source, and callers of ParseFrom see no
            // difference.
            case ProtoID.sc_game_task_info_update: return Serializer.Deserialize<network.sc_game_task_info_update>(stream);
            case ProtoID.sc_game_task_box_info_update: return Serializer.Deserialize<network.sc_game_task_box_info_update>(stream);
            case ProtoID.cs_game_task_draw_req: return Serializer.Deserialize<network.cs_game_task_draw_req>(stream);
            case ProtoID.sc_game_task_draw_reply: return Serializer.Deserialize<network.sc_game_task_draw_reply>(stream);
            case ProtoID.cs_game_task_box_draw_req: return Serializer.Deserialize<network.cs_game_task_box_draw_req>(stream);
            case ProtoID.sc_game_task_box_draw_reply: return Serializer.Deserialize<network.sc_game_task_box_draw_reply>(stream);
            // The red pack task messages likewise follow the slot machine header. The three IDs
            // map to an update, a request and a reply, each read to the end of the stream in the
            // same way as every other case.
            case ProtoID.sc_redpack_task_draw_list_update: return Serializer.Deserialize<network.sc_redpack_task_draw_list_update>(stream);
            case ProtoID.cs_redpack_task_draw_req: return Serializer.Deserialize<network.cs_redpack_task_draw_req>(stream);
            case ProtoID.sc_redpack_task_draw_reply: return Serializer.Deserialize<network.sc_redpack_task_draw_reply>(stream);
            //长安转转转协议
            case ProtoID.cs_win_player_list: return Serializer.Deserialize<network.cs_win_player_list>(stream);
            // The win player list uses an identical tail for its cs_ and sc_ members. Only the
            // prefix separates the two IDs and the two generic arguments, so both must be copied
            // exactly when cases are edited.
            case ProtoID.sc_win_player_list: return Serializer.Deserialize<network.sc_win_player_list>(stream);
            //超级拉霸
            case ProtoID.cs_airlaba_enter_room_req: return Serializer.Deserialize<network.cs_airlaba_enter_room_req>(stream);
            // The airlaba enter reply is read just like the slot machine one but as a separate
            // type. Messages from the two games are never interchangeable through this switch even
            // when their names differ only in the game part.
            case ProtoID.sc_airlaba_enter_room_reply: return Serializer.Deserialize<network.sc_airlaba_enter_room_reply>(stream);
            case ProtoID.cs_airlaba_leave_room_req: return Serializer.Deserialize<network.cs_airlaba_leave_room_req>(stream);
            case ProtoID.sc_airlaba_leave_room_reply: return Serializer.Deserialize<network.sc_airlaba_leave_room_reply>(stream);
            case ProtoID.cs_airlaba_fire_bet_req: return Serializer.Deserialize<network.cs_airlaba_fire_bet_req>(stream);
            case ProtoID.sc_airlaba_fire_bet_reply: return Serializer.Deserialize<network.sc_airlaba_fire_bet_reply>(stream);
            case ProtoID.cs_airlaba_switch_phase_req: return Serializer.Deserialize<network.cs_airlaba_switch_phase_req>(stream);
            case ProtoID.sc_airlaba_switch_phase_reply: return Serializer.Deserialize<network.sc_airlaba_switch_phase_reply>(stream);
            case ProtoID.sc_airlaba_pool_num_update: return Serializer.Deserialize<network.sc_airlaba_pool_num_update>(stream);
            case ProtoID.cs_airlaba_use_item_req: return Serializer.Deserialize<network.cs_airlaba_use_item_req>(stream);
            case ProtoID.sc_airlaba_use_item_reply: return Serializer.Deserialize<network.sc_airlaba_use_item_reply>(stream);
            // The impov_sub pair is kept under its name as spelled. The generic argument must
            // match that spelling exactly, since the network type is looked up by name at build
            // time.
            case ProtoID.cs_airlaba_impov_sub_req: return Serializer.Deserialize<network.cs_airlaba_impov_sub_req>(stream);
            case ProtoID.sc_airlaba_impov_sub_reply: return Serializer.Deserialize<network.sc_airlaba_impov_sub_reply>(stream);
            
            // Room consume request and response sit outside any header but behave like every other
            // case. The response type ends in rsp; suffixes carry no meaning for the switch.
            case ProtoID.cs_room_consume_req: return Serializer.Deserialize<network.cs_room_consume_req>(stream);
            case ProtoID.sc_room_consume_rsp: return Serializer.Deserialize<network.sc_room_consume_rsp>(stream);
            
            //XXL协议
            case ProtoID.cs_xxl_spin_req: return Serializer.Deserialize<network.cs_xxl_spin_req>(stream);
            // XXL spin and room messages follow the same single-call pattern. Deserialize builds a
            // fresh object on each call, so two parses of the same bytes return two distinct
            // instances.
            case ProtoID.sc_xxl_spin_reply: return Serializer.Deserialize<network.sc_xxl_spin_reply>(stream);
            case ProtoID.cs_xxl_room_req: return Serializer.Deserialize<network.cs_xxl_room_req>(stream);
            case ProtoID.sc_xxl_room_reply: return Serializer.Deserialize<network.sc_xxl_room_reply>(stream);
            //登录
            case ProtoID.cs_laba_pool_num_req: return Serializer.Deserialize<network.cs_laba_pool_num_req>(stream);
            // The pool number request just above sits under the login header, which has no effect
            // on dispatch. The login message itself is parsed like any other. Example round trip:
            // Serialize(ProtoID.cs_login, ms, msg); set ms.Position = 0; then
            // ParseFrom(ProtoID.cs_login, ms) returns a network.cs_login with msg's field values.
            case ProtoID.cs_login: return Serializer.Deserialize<network.cs_login>(stream);
            case ProtoID.sc_login_reply: return Serializer.Deserialize<network.sc_login_reply>(stream);
            case ProtoID.cs_login_out: return Serializer.Deserialize<network.cs_login_out>(stream);
            case ProtoID.cs_login_reconnection: return Serializer.Deserialize<network.cs_login_reconnection>(stream);
            case ProtoID.sc_login_reconnection_reply: return Serializer.Deserialize<network.sc_login_reconnection_reply>(stream);
            // The repeat-login and proto-complete messages are parsed with no extra check. The
            // caller decides what to do with them once the object is returned.
            case ProtoID.sc_login_repeat: return Serializer.Deserialize<network.sc_login_repeat>(stream);
            case ProtoID.sc_login_proto_complete: return Serializer.Deserialize<network.sc_login_proto_complete>(stream);
            //邮件
            case ProtoID.sc_mails_init_update: return Serializer.Deserialize<network.sc_mails_init_update>(stream);
            // Mail init, add and delete map to separate types. A mail body read here reflects only
            // the bytes in this stream; merging it into earlier mail state is left to the caller.
            case ProtoID.sc_mail_add: return Serializer.Deserialize<network.sc_mail_add>(stream);
            case ProtoID.cs_mail_delete_request: return Serializer.Deserialize<network.cs_mail_delete_request>(stream);
            case ProtoID.sc_mail_delete_reply: return Serializer.Deserialize<network.sc_mail_delete_reply>(stream);
            case ProtoID.cs_read_mail: return Serializer.Deserialize<network.cs_read_mail>(stream);
            // The mail draw request and reply close the mail group. As with every case, an empty
            // stream simply gives Deserialize no bytes to read, and whatever object it returns is
            // handed back unchanged.
            case ProtoID.cs_mail_draw_request: return Serializer.Deserialize<network.cs_mail_draw_request>(stream);
            case ProtoID.sc_mail_draw_reply: return Serializer.Deserialize<network.sc_mail_draw_reply>(stream);
            //临时使用的协议
            case ProtoID.cs_draw_mission_request: return Serializer.Deserialize<network.cs_draw_mission_request>(stream);
            // Mission and task messages under this header are ordinary cases. If one of them were
            // dropped from the switch, its ID would fall through to default and parsing would
            // yield null instead of an object.
            case ProtoID.sc_draw_mission_result_reply: return Serializer.Deserialize<network.sc_draw_mission_result_reply>(stream);
            case ProtoID.sc_mission: return Serializer.Deserialize<network.sc_mission>(stream);
            case ProtoID.sc_mission_update: return Serializer.Deserialize<network.sc_mission_update>(stream);
            case ProtoID.sc_mission_add: return Serializer.Deserialize<network.sc_mission_add>(stream);
            case ProtoID.sc_mission_del: return Serializer.Deserialize<network.sc_mission_del>(stream);
            case ProtoID.cs_draw_task_request: return Serializer.Deserialize<network.cs_draw_task_request>(stream);
            case ProtoID.sc_draw_task_result_reply: return Serializer.Deserialize<network.sc_draw_task_result_reply>(stream);
            // Task, task update, task add and task del are four IDs with four types. Callers must
            // not fold them together, because each generic argument describes a separate field
            // layout.
            case ProtoID.sc_task: return Serializer.Deserialize<network.sc_task>(stream);
            case ProtoID.sc_task_update: return Serializer.Deserialize<network.sc_task_update>(stream);
            case ProtoID.sc_task_add: return Serializer.Deserialize<network.sc_task_add>(stream);
            case ProtoID.sc_task_del: return Serializer.Deserialize<network.sc_task_del>(stream);
            case ProtoID.cs_task_active_request: return Serializer.Deserialize<network.cs_task_active_request>(stream);
            case ProtoID.sc_task_active_reply: return Serializer.Deserialize<network.sc_task_active_reply>(stream);
            //牛牛
            case ProtoID.sc_niu_room_state_update: return Serializer.Deserialize<network.sc_niu_room_state_update>(stream);
            // Niu room enter, rate choice, leave and card submit messages follow. Every rate or
            // card value comes from the decoded fields; this method does no validation of ranges
            // or states.
            case ProtoID.cs_niu_enter_room_req: return Serializer.Deserialize<network.cs_niu_enter_room_req>(stream);
            case ProtoID.sc_niu_enter_room_reply: return Serializer.Deserialize<network.sc_niu_enter_room_reply>(stream);
            case ProtoID.sc_niu_enter_room_player_info_update: return Serializer.Deserialize<network.sc_niu_enter_room_player_info_update>(stream);
            case ProtoID.cs_niu_choose_master_rate_req: return Serializer.Deserialize<network.cs_niu_choose_master_rate_req>(stream);
            case ProtoID.sc_niu_choose_master_rate_reply: return Serializer.Deserialize<network.sc_niu_choose_master_rate_reply>(stream);
            // Per-player rate updates are read as their own type, separate from the rate reply.
            // Using the reply ID on update bytes would read them under the reply layout.
            case ProtoID.sc_niu_player_choose_master_rate_update: return Serializer.Deserialize<network.sc_niu_player_choose_master_rate_update>(stream);
            case ProtoID.cs_niu_choose_free_rate_req: return Serializer.Deserialize<network.cs_niu_choose_free_rate_req>(stream);
            case ProtoID.sc_niu_choose_free_rate_reply: return Serializer.Deserialize<network.sc_niu_choose_free_rate_reply>(stream);
            case ProtoID.sc_niu_player_choose_free_rate_update: return Serializer.Deserialize<network.sc_niu_player_choose_free_rate_update>(stream);
            case ProtoID.cs_niu_leave_room_req: return Serializer.Deserialize<network.cs_niu_leave_room_req>(stream);
            case ProtoID.sc_niu_leave_room_reply: return Serializer.Deserialize<network.sc_niu_leave_room_reply>(stream);
            case ProtoID.sc_niu_leave_room_player_pos_update: return Serializer.Deserialize<network.sc_niu_leave_room_player_pos_update>(stream);
            case ProtoID.cs_niu_submit_card_req: return Serializer.Deserialize<network.cs_niu_submit_card_req>(stream);
            case ProtoID.sc_niu_submit_card_reply: return Serializer.Deserialize<network.sc_niu_submit_card_reply>(stream);
            case ProtoID.sc_niu_player_submit_card_update: return Serializer.Deserialize<network.sc_niu_player_submit_card_update>(stream);
            // The sync request can be parsed here even though it is named like a client message.
            // No case is restricted to a direction, and the method never checks which side it runs
            // on.
            case ProtoID.cs_niu_syn_in_game_state_req: return Serializer.Deserialize<network.cs_niu_syn_in_game_state_req>(stream);
            case ProtoID.cs_niu_query_player_room_info_req: return Serializer.Deserialize<network.cs_niu_query_player_room_info_req>(stream);
            case ProtoID.sc_niu_player_room_info_update: return Serializer.Deserialize<network.sc_niu_player_room_info_update>(stream);
            case ProtoID.sc_niu_player_back_to_room_info_update: return Serializer.Deserialize<network.sc_niu_player_back_to_room_info_update>(stream);
            //红包房
            case ProtoID.sc_redpack_room_reset_times_update: return Serializer.Deserialize<network.sc_redpack_room_reset_times_update>(stream);
            // Red pack room timing, notice, draw and relive messages are read in the same way.
            // Time or count fields come back exactly as encoded, with no unit conversion in this
            // code.
            case ProtoID.sc_redpack_room_player_times_update: return Serializer.Deserialize<network.sc_redpack_room_player_times_update>(stream);
            case ProtoID.sc_redpack_room_redpack_notice_update: return Serializer.Deserialize<network.sc_redpack_room_redpack_notice_update>(stream);
            case ProtoID.cs_redpack_room_draw_req: return Serializer.Deserialize<network.cs_redpack_room_draw_req>(stream);
            case ProtoID.sc_redpack_room_draw_reply: return Serializer.Deserialize<network.sc_redpack_room_draw_reply>(stream);
            case ProtoID.sc_redpack_redpack_timer_sec_update: return Serializer.Deserialize<network.sc_redpack_redpack_timer_sec_update>(stream);
            case ProtoID.cs_redpack_relive_req: return Serializer.Deserialize<network.cs_redpack_relive_req>(stream);
            case ProtoID.sc_redpack_relive_reply: return Serializer.Deserialize<network.sc_redpack_relive_reply>(stream);
            case ProtoID.sc_redpack_relive_times: return Serializer.Deserialize<network.sc_redpack_relive_times>(stream);
            // The fudai pool update closes the red pack group but is an independent entry. Its
            // place after the relive messages carries no ordering rule for the protocol.
            case ProtoID.sc_fudai_pool_update: return Serializer.Deserialize<network.sc_fudai_pool_update>(stream);
            //玩家
            case ProtoID.sc_player_base_info: return Serializer.Deserialize<network.sc_player_base_info>(stream);
            // Player info, name change and head icon messages begin the player group. The returned
            // object is a new instance; updating any cached player data from it is the caller's
            // task.
            case ProtoID.cs_player_change_name_req: return Serializer.Deserialize<network.cs_player_change_name_req>(stream);
            case ProtoID.sc_player_change_name_reply: return Serializer.Deserialize<network.sc_player_change_name_reply>(stream);
            case ProtoID.cs_player_change_headicon_req: return Serializer.Deserialize<network.cs_player_change_headicon_req>(stream);
            case ProtoID.sc_player_change_headicon_reply: return Serializer.Deserialize<network.sc_player_change_headicon_reply>(stream);
            case ProtoID.cs_player_chat: return Serializer.Deserialize<network.cs_player_chat>(stream);
            case ProtoID.sc_player_chat: return Serializer.Deserialize<network.sc_player_chat>(stream);
            // System notice and tips are parsed like any other message. Any text fields they hold
            // are decoded by protobuf-net as UTF-8 strings, with no further handling here.
            case ProtoID.sc_player_sys_notice: return Serializer.Deserialize<network.sc_player_sys_notice>(stream);
            case ProtoID.sc_tips: return Serializer.Deserialize<network.sc_tips>(stream);
            case ProtoID.cs_query_player_winning_rec_req: return Serializer.Deserialize<network.cs_query_player_winning_rec_req>(stream);
            case ProtoID.sc_query_player_winning_rec_reply: return Serializer.Deserialize<network.sc_query_player_winning_rec_reply>(stream);
            // The in-game player count pair is listed in the player group even though its names
            // carry a niu prefix. The group header does not constrain which names may appear under
            // it.
            case ProtoID.cs_niu_query_in_game_player_num_req: return Serializer.Deserialize<network.cs_niu_query_in_game_player_num_req>(stream);
            case ProtoID.sc_niu_query_in_game_player_num_reply: return Serializer.Deserialize<network.sc_niu_query_in_game_player_num_reply>(stream);
            //每日救济 每日签到
            case ProtoID.cs_niu_subsidy_req: return Serializer.Deserialize<network.cs_niu_subsidy_req>(stream);
            // Subsidy, special subsidy share and name making messages come next. The
            // make_name_back reply uses a different suffix from most replies, which the switch
            // ignores.
            case ProtoID.sc_niu_subsidy_reply: return Serializer.Deserialize<network.sc_niu_subsidy_reply>(stream);
            case ProtoID.sc_niu_subsidy_info_update: return Serializer.Deserialize<network.sc_niu_subsidy_info_update>(stream);
            case ProtoID.cs_niu_special_subsidy_share: return Serializer.Deserialize<network.cs_niu_special_subsidy_share>(stream);
            case ProtoID.sc_niu_special_subsidy_share: return Serializer.Deserialize<network.sc_niu_special_subsidy_share>(stream);
            case ProtoID.cs_player_base_make_name: return Serializer.Deserialize<network.cs_player_base_make_name>(stream);
            case ProtoID.sc_player_base_make_name_back: return Serializer.Deserialize<network.sc_player_base_make_name_back>(stream);
            // Daily check-in request, reply and info update are followed by a make-up check-in
            // request that has no paired reply case here, so a reply ID of that kind would reach
            // default.
            case ProtoID.cs_daily_checkin_req: return Serializer.Deserialize<network.cs_daily_checkin_req>(stream);
            case ProtoID.sc_daily_checkin_reply: return Serializer.Deserialize<network.sc_daily_checkin_reply>(stream);
            case ProtoID.sc_daily_checkin_info_update: return Serializer.Deserialize<network.sc_daily_checkin_info_update>(stream);
            case ProtoID.cs_make_up_for_checkin_req: return Serializer.Deserialize<network.cs_make_up_for_checkin_req>(stream);
            //绑定手机
            case ProtoID.sc_player_phone_num_info_update: return Serializer.Deserialize<network.sc_player_phone_num_info_update>(stream);
            // Phone binding info, bind and draw messages are separate IDs, each with its own type
            // and no shared handling.
            case ProtoID.sc_player_bind_phone_num: return Serializer.Deserialize<network.sc_player_bind_phone_num>(stream);
            case ProtoID.cs_player_bind_phone_num_draw: return Serializer.Deserialize<network.cs_player_bind_phone_num_draw>(stream);
            case ProtoID.sc_player_bind_phone_num_draw_reply: return Serializer.Deserialize<network.sc_player_bind_phone_num_draw_reply>(stream);
            //新的每日救济 
            case ProtoID.sc_niu_special_subsidy_info_update: return Serializer.Deserialize<network.sc_niu_special_subsidy_info_update>(stream);
            // Rank query and VIP daily reward sit under the new subsidy header. The rank reply
            // member keeps the spelling qurey, and the generic argument repeats that spelling so
            // that both names refer to the same network type.
            case ProtoID.cs_rank_query_req: return Serializer.Deserialize<network.cs_rank_query_req>(stream);
            case ProtoID.sc_rank_qurey_reply: return Serializer.Deserialize<network.sc_rank_qurey_reply>(stream);
            case ProtoID.cs_vip_daily_reward: return Serializer.Deserialize<network.cs_vip_daily_reward>(stream);
            case ProtoID.sc_vip_daily_reward: return Serializer.Deserialize<network.sc_vip_daily_reward>(stream);
            //任务界面引导
            case ProtoID.sc_guide_info_update: return Serializer.Deserialize<network.sc_guide_info_update>(stream);
            // Guide info and step messages come next. The two hundred-room last-week rank messages
            // that follow are unrelated to guides but share the block only by position.
            case ProtoID.cs_guide_next_step_req: return Serializer.Deserialize<network.cs_guide_next_step_req>(stream);
            case ProtoID.sc_guide_next_step_reply: return Serializer.Deserialize<network.sc_guide_next_step_reply>(stream);
            case ProtoID.cs_hundred_last_week_rank_query_req: return Serializer.Deserialize<network.cs_hundred_last_week_rank_query_req>(stream);
            case ProtoID.sc_hundred_last_week_rank_query_reply: return Serializer.Deserialize<network.sc_hundred_last_week_rank_query_reply>(stream);
            //实名认证
            case ProtoID.cs_real_name_update: return Serializer.Deserialize<network.cs_real_name_update>(stream);
            // Real-name messages use an sc_ member ending in req. As elsewhere, the switch is
            // indifferent to the suffix and needs only the member and the type to agree.
            case ProtoID.sc_real_name_update: return Serializer.Deserialize<network.sc_real_name_update>(stream);
            case ProtoID.cs_real_name_req: return Serializer.Deserialize<network.cs_real_name_req>(stream);
            case ProtoID.sc_real_name_req: return Serializer.Deserialize<network.sc_real_name_req>(stream);
            // Super laba weekly rank and daily rank reward queries are further plain pairs. Each
            // pair gives two cases, so a reply ID without its own case would yield null.
            case ProtoID.cs_super_laba_last_week_rank_query_req: return Serializer.Deserialize<network.cs_super_laba_last_week_rank_query_req>(stream);
            case ProtoID.sc_super_laba_last_week_rank_query_reply: return Serializer.Deserialize<network.sc_super_laba_last_week_rank_query_reply>(stream);
            case ProtoID.cs_query_last_daily_rank_reward_req: return Serializer.Deserialize<network.cs_query_last_daily_rank_reward_req>(stream);
            case ProtoID.sc_query_last_daily_rank_reward_reply: return Serializer.Deserialize<network.sc_query_last_daily_rank_reward_reply>(stream);
            // The stickiness red pack messages include a notify, a draw request and a response.
            // The notify request type listed below is separate from the notify type and must not
            // be confused with it.
            case ProtoID.sc_player_stickiness_redpack_info_notify: return Serializer.Deserialize<network.sc_player_stickiness_redpack_info_notify>(stream);
            case ProtoID.cs_stickiness_redpack_draw_req: return Serializer.Deserialize<network.cs_stickiness_redpack_draw_req>(stream);
            case ProtoID.sc_stickiness_redpack_draw_resp: return Serializer.Deserialize<network.sc_stickiness_redpack_draw_resp>(stream);
            case ProtoID.cs_player_stickiness_redpack_info_notify_req: return Serializer.Deserialize<network.cs_player_stickiness_redpack_info_notify_req>(stream);
            // The bet stickiness notify and its draw pair are three more independent entries. A
            // notify with no reply case behaves exactly like one with a reply case.
            case ProtoID.sc_player_bet_stickiness_notify: return Serializer.Deserialize<network.sc_player_bet_stickiness_notify>(stream);
            case ProtoID.cs_player_bet_stickiness_redpack_draw_req: return Serializer.Deserialize<network.cs_player_bet_stickiness_redpack_draw_req>(stream);
            case ProtoID.sc_player_bet_stickiness_redpack_draw_resp: return Serializer.Deserialize<network.sc_player_bet_stickiness_redpack_draw_resp>(stream);
            // Bet lock config and update notify close this run. Like every entry, each case hands
            // back a new object and does not touch any earlier one.
            case ProtoID.cs_bet_lock_config_req: return Serializer.Deserialize<network.cs_bet_lock_config_req>(stream);
            case ProtoID.sc_bet_lock_config_resp: return Serializer.Deserialize<network.sc_bet_lock_config_resp>(stream);
            case ProtoID.sc_bet_lock_update_notify: return Serializer.Deserialize<network.sc_bet_lock_update_notify>(stream);

            //俸禄
            case ProtoID.cs_player_salary_query_req: return Serializer.Deserialize<network.cs_player_salary_query_req>(stream);
            // The salary query and draw pair is parsed with one-line cases here, while Serialize
            // writes the same four IDs in braced blocks. Both forms behave alike.
            case ProtoID.sc_player_salary_query_resp: return Serializer.Deserialize<network.sc_player_salary_query_resp>(stream);
            case ProtoID.cs_player_salary_draw_req: return Serializer.Deserialize<network.cs_player_salary_draw_req>(stream);
            case ProtoID.sc_player_salary_draw_resp: return Serializer.Deserialize<network.sc_player_salary_draw_resp>(stream);

            //转盘
            case ProtoID.cs_lottery_draw_req: return Serializer.Deserialize<network.cs_lottery_draw_req>(stream);
            // The lottery draw pair is one of several two-message features that follow. Each needs
            // only its two cases to round-trip through both methods.
            case ProtoID.sc_lottery_draw_resp: return Serializer.Deserialize<network.sc_lottery_draw_resp>(stream);

            //比武大会
            case ProtoID.cs_biwu_req: return Serializer.Deserialize<network.cs_biwu_req>(stream);
            // The biwu request and response are kept under their own names. Nothing in this code
            // links them beyond their adjacency.
            case ProtoID.sc_biwu_resp: return Serializer.Deserialize<network.sc_biwu_resp>(stream);

            //鸡年大吉
            case ProtoID.cs_chick_req: return Serializer.Deserialize<network.cs_chick_req>(stream);
            // The chick pair is parsed in the same way, with the response type ending in resp.
            case ProtoID.sc_chick_resp: return Serializer.Deserialize<network.sc_chick_resp>(stream);

            //狂欢分享
            case ProtoID.cs_kuanghuan_req: return Serializer.Deserialize<network.cs_kuanghuan_req>(stream);
            // The kuanghuan pair follows the same rule: one ID, one type, and one call to
            // Deserialize.
            case ProtoID.sc_kuanghuan_resp: return Serializer.Deserialize<network.sc_kuanghuan_resp>(stream);

            //江湖令
            case ProtoID.sc_red_power_resp: return Serializer.Deserialize<network.sc_red_power_resp>(stream);
            // The red power group has a response with no matching request case, followed by a get
            // request and get response. Each ID stands alone in the switch.
            case ProtoID.cs_red_power_get_req: return Serializer.Deserialize<network.cs_red_power_get_req>(stream);
            case ProtoID.sc_red_power_get_resp: return Serializer.Deserialize<network.sc_red_power_get_resp>(stream);

            //基金比赛排行榜数据
            case ProtoID.cs_fund_rank_query_req: return Serializer.Deserialize<network.cs_fund_rank_query_req>(stream);
            // The fund rank query reply completes its pair. A reply body parsed under a request ID
            // would be read with the request's layout.
            case ProtoID.sc_fund_rank_query_reply: return Serializer.Deserialize<network.sc_fund_rank_query_reply>(stream);
            //铜钱久旺
            case ProtoID.sc_wingold_resp: return Serializer.Deserialize<network.sc_wingold_resp>(stream);

            // The alipay info message sits under no header, and the wingold response above it
            // forms a group of one. Neither placement affects which type is chosen.
            case ProtoID.cs_player_info_alipay: return Serializer.Deserialize<network.cs_player_info_alipay>(stream);

            //奖品兑换协议
            case ProtoID.sc_prize_config_update: return Serializer.Deserialize<network.sc_prize_config_update>(stream);
            // Prize config, query, exchange, record, address and red-point messages are listed one
            // by one. Address fields are decoded as given; this method does not inspect them.
            case ProtoID.cs_prize_query_one_req: return Serializer.Deserialize<network.cs_prize_query_one_req>(stream);
            case ProtoID.sc_prize_query_one_reply: return Serializer.Deserialize<network.sc_prize_query_one_reply>(stream);
            case ProtoID.cs_prize_exchange_req: return Serializer.Deserialize<network.cs_prize_exchange_req>(stream);
            case ProtoID.sc_prize_exchange_reply: return Serializer.Deserialize<network.sc_prize_exchange_reply>(stream);
            case ProtoID.sc_prize_exchange_record_update: return Serializer.Deserialize<network.sc_prize_exchange_record_update>(stream);
            case ProtoID.sc_prize_address_info_update: return Serializer.Deserialize<network.sc_prize_address_info_update>(stream);
            case ProtoID.cs_prize_address_change_req: return Serializer.Deserialize<network.cs_prize_address_change_req>(stream);
            case ProtoID.sc_prize_address_change_reply: return Serializer.Deserialize<network.sc_prize_address_change_reply>(stream);
            case ProtoID.sc_prize_storage_red_point_update: return Serializer.Deserialize<network.sc_prize_storage_red_point_update>(stream);
            // The phonecard key query pair closes the prize group. Like the rest, its body is read
            // as a whole stream, so any key value appears only once the full message is present.
            case ProtoID.cs_prize_query_phonecard_key_req: return Serializer.Deserialize<network.cs_prize_query_phonecard_key_req>(stream);
            case ProtoID.sc_prize_query_phonecard_key_reply: return Serializer.Deserialize<network.sc_prize_query_phonecard_key_reply>(stream);
            
            //狼人杀红包协议
            case ProtoID.cs_red_pack_query_list_req: return Serializer.Deserialize<network.cs_red_pack_query_list_req>(stream);
            // Red pack list, open, create, notice and cancel messages for this feature all use the
            // red_pack spelling, which is distinct from the redpack spelling used for the room
            // messages earlier.
            case ProtoID.sc_red_pack_query_list_reply: return Serializer.Deserialize<network.sc_red_pack_query_list_reply>(stream);
            case ProtoID.cs_red_pack_open_req: return Serializer.Deserialize<network.cs_red_pack_open_req>(stream);
            case ProtoID.sc_red_pack_open_reply: return Serializer.Deserialize<network.sc_red_pack_open_reply>(stream);
            case ProtoID.cs_red_pack_create_req: return Serializer.Deserialize<network.cs_red_pack_create_req>(stream);
            case ProtoID.sc_red_pack_create_reply: return Serializer.Deserialize<network.sc_red_pack_create_reply>(stream);
            case ProtoID.sc_red_pack_notice_update: return Serializer.Deserialize<network.sc_red_pack_notice_update>(stream);
            case ProtoID.cs_red_pack_cancel_req: return Serializer.Deserialize<network.cs_red_pack_cancel_req>(stream);
            case ProtoID.sc_red_pack_cancel_reply: return Serializer.Deserialize<network.sc_red_pack_cancel_reply>(stream);
            
            // The self info, select and search messages continue the red_pack feature after a
            // blank line. The blank line only separates the source visually.
            case ProtoID.sc_self_red_pack_info: return Serializer.Deserialize<network.sc_self_red_pack_info>(stream);
            case ProtoID.cs_red_pack_do_select_req: return Serializer.Deserialize<network.cs_red_pack_do_select_req>(stream);
            case ProtoID.sc_red_pack_do_select_reply: return Serializer.Deserialize<network.sc_red_pack_do_select_reply>(stream);
            case ProtoID.cs_red_pack_search_req: return Serializer.Deserialize<network.cs_red_pack_search_req>(stream);
            case ProtoID.sc_red_pack_search_reply: return Serializer.Deserialize<network.sc_red_pack_search_reply>(stream);

            //分享协议
            case ProtoID.cs_share_new_bee_reward_req: return Serializer.Deserialize<network.cs_share_new_bee_reward_req>(stream);
            // Share messages cover new bee rewards, mission rewards, info, draws, friends and
            // ranks. The request names end in request and the reply names in response, and the
            // switch keeps both as written.
            case ProtoID.sc_share_new_bee_reward_reply: return Serializer.Deserialize<network.sc_share_new_bee_reward_reply>(stream);
            case ProtoID.cs_share_mission_reward_req: return Serializer.Deserialize<network.cs_share_mission_reward_req>(stream);
            case ProtoID.sc_share_mission_reward_reply: return Serializer.Deserialize<network.sc_share_mission_reward_reply>(stream);
            case ProtoID.sc_share_info: return Serializer.Deserialize<network.sc_share_info>(stream);
            case ProtoID.sc_share_mission_update: return Serializer.Deserialize<network.sc_share_mission_update>(stream);
            // Several share requests appear together here, followed by their responses. Pairing by
            // position is not required; each case is matched on its own value.
            case ProtoID.cs_share_draw_request: return Serializer.Deserialize<network.cs_share_draw_request>(stream);
            case ProtoID.cs_share_friend_request: return Serializer.Deserialize<network.cs_share_friend_request>(stream);
            case ProtoID.cs_share_rank_request: return Serializer.Deserialize<network.cs_share_rank_request>(stream);
            case ProtoID.sc_share_draw_response: return Serializer.Deserialize<network.sc_share_draw_response>(stream);
            case ProtoID.sc_share_history_response: return Serializer.Deserialize<network.sc_share_history_response>(stream);
            case ProtoID.sc_share_rank_response: return Serializer.Deserialize<network.sc_share_rank_response>(stream);
            // The draw count response joins the share group without a request of its own in this
            // block.
            case ProtoID.sc_draw_count_response: return Serializer.Deserialize<network.sc_draw_count_response>(stream);

            //分享有礼
            case ProtoID.sc_task_seven_info_response: return Serializer.Deserialize<network.sc_task_seven_info_response>(stream);
            // Seven-day task info, award and friend share messages come next. The friend share
            // request has no reply case listed beside it.
            case ProtoID.cs_task_seven_award_request: return Serializer.Deserialize<network.cs_task_seven_award_request>(stream);
            case ProtoID.sc_task_seven_award_response: return Serializer.Deserialize<network.sc_task_seven_award_response>(stream);
            case ProtoID.cs_share_with_friends_req: return Serializer.Deserialize<network.cs_share_with_friends_req>(stream);
            //商城
            case ProtoID.sc_shop_all_item_base_config: return Serializer.Deserialize<network.sc_shop_all_item_base_config>(stream);
            // Shop config, buy query and buy reply begin the shop block. The buy request member
            // ends in query rather than req, and that member name is used unchanged.
            case ProtoID.cs_shop_buy_query: return Serializer.Deserialize<network.cs_shop_buy_query>(stream);
            case ProtoID.sc_shop_buy_reply: return Serializer.Deserialize<network.sc_shop_buy_reply>(stream);
            // Golden bull info and draw messages share the shop header. They are independent IDs
            // whose results the caller casts separately.
            case ProtoID.sc_golden_bull_info_update: return Serializer.Deserialize<network.sc_golden_bull_info_update>(stream);
            case ProtoID.cs_golden_bull_draw_req: return Serializer.Deserialize<network.cs_golden_bull_draw_req>(stream);
            case ProtoID.sc_golden_bull_draw_reply: return Serializer.Deserialize<network.sc_golden_bull_draw_reply>(stream);

            // Month card info and draw messages are placed in the shop block and follow the same
            // three-entry pattern as the period card messages below.
            case ProtoID.sc_month_card_info_update: return Serializer.Deserialize<network.sc_month_card_info_update>(stream);
            case ProtoID.cs_month_card_draw_req: return Serializer.Deserialize<network.cs_month_card_draw_req>(stream);
            case ProtoID.sc_month_card_draw_reply: return Serializer.Deserialize<network.sc_month_card_draw_reply>(stream);

            // The period card info, draw request and draw reply mirror the month card entries,
            // each with its own type.
            case ProtoID.sc_period_card_info_update: return Serializer.Deserialize<network.sc_period_card_info_update>(stream);
            case ProtoID.cs_period_card_draw_req: return Serializer.Deserialize<network.cs_period_card_draw_req>(stream);
            case ProtoID.sc_period_card_draw_reply: return Serializer.Deserialize<network.sc_period_card_draw_reply>(stream);

            // The cash transformation pair and the golden bull mission pair are two more
            // independent two-entry features.
            case ProtoID.cs_cash_transformation_req: return Serializer.Deserialize<network.cs_cash_transformation_req>(stream);
            case ProtoID.sc_cash_transformation_reply: return Serializer.Deserialize<network.sc_cash_transformation_reply>(stream);

            case ProtoID.cs_golden_bull_mission: return Serializer.Deserialize<network.cs_golden_bull_mission>(stream);
            case ProtoID.sc_golden_bull_mission: return Serializer.Deserialize<network.sc_golden_bull_mission>(stream);

            //银行子游戏
            case ProtoID.cs_gold_bank_req: return Serializer.Deserialize<network.cs_gold_bank_req>(stream);
            // The bank reply is the last listed type. Any ID after this point in the enum, or any
            // value cast from an integer that matches no case, goes to default.
            case ProtoID.sc_gold_bank_reply: return Serializer.Deserialize<network.sc_gold_bank_reply>(stream);
            // Returning null instead of throwing means an unrecognised ID reaches the caller as a
            // null reference. Callers must check for null before casting or using the result. The
            // stream is left unread in that case.
            default: return null;
        }
    }

    /// <summary>
    /// Writes proto to stream as the type chosen by protoType, at the stream's current position.
    /// Only the message body is written, with no ID and no length, so the caller's framing must
    /// record both for the reader. The method returns nothing. An ID without a case writes no bytes
    /// and returns normally. A message with no fields set can also encode to zero bytes, so an
    /// unchanged position does not by itself show which of these happened.
    /// </summary>
    public static void Serialize(ProtoID protoType, Stream stream, object proto)
    {
        // The cases match the ID kinds that ParseFrom reads, so a value written under an ID here
        // can be read back there under the same ID. The cast inside each case runs before
        // Serializer.Serialize. If proto's runtime type differs, InvalidCastException is thrown
        // before any byte reaches the stream.
        switch(protoType)
        {
            //活动
            case ProtoID.sc_activity_config_info_update: Serializer.Serialize<network.sc_activity_config_info_update>(stream, (network.sc_activity_config_info_update)proto); break;
            // Each case names the type twice, once as the generic argument and once in the cast.
            // If only one of them were changed, the build would fail, since a network.X value
            // cannot be passed where network.Y is expected. Both must be edited together.
            case ProtoID.cs_activity_info_query_req: Serializer.Serialize<network.cs_activity_info_query_req>(stream, (network.cs_activity_info_query_req)proto); break;
            case ProtoID.sc_activity_info_query_reply: Serializer.Serialize<network.sc_activity_info_query_reply>(stream, (network.sc_activity_info_query_reply)proto); break;
            case ProtoID.cs_activity_draw_req: Serializer.Serialize<network.cs_activity_draw_req>(stream, (network.cs_activity_draw_req)proto); break;
            case ProtoID.sc_activity_draw_reply: Serializer.Serialize<network.sc_activity_draw_reply>(stream, (network.sc_activity_draw_reply)proto); break;
            case ProtoID.cs_task_pay_award_request: Serializer.Serialize<network.cs_task_pay_award_request>(stream, (network.cs_task_pay_award_request)proto); break;
            case ProtoID.sc_task_pay_award_response: Serializer.Serialize<network.sc_task_pay_award_response>(stream, (network.sc_task_pay_award_response)proto); break;
            case ProtoID.sc_task_pay_info_response: Serializer.Serialize<network.sc_task_pay_info_response>(stream, (network.sc_task_pay_info_response)proto); break;
            case ProtoID.cs_task_pay_info_request: Serializer.Serialize<network.cs_task_pay_info_request>(stream, (network.cs_task_pay_info_request)proto); break;
            //金猫
            case ProtoID.sc_gold_cat_info_response: Serializer.Serialize<network.sc_gold_cat_info_response>(stream, (network.sc_gold_cat_info_response)proto); break;
            // Example: Serialize(ProtoID.cs_gold_cat_info_request, s, new
            // network.cs_gold_cat_info_request()) writes that request's fields. Passing a
            // network.sc_gold_cat_info_response object with the same ID throws at the cast instead
            // of writing response bytes under the request ID.
            case ProtoID.cs_gold_cat_info_request: Serializer.Serialize<network.cs_gold_cat_info_request>(stream, (network.cs_gold_cat_info_request)proto); break;
            //开心跑车
            case ProtoID.cs_car_enter_req: Serializer.Serialize<network.cs_car_enter_req>(stream, (network.cs_car_enter_req)proto); break;
            // Every case ends with break, so control leaves the switch right after the write. No
            // case falls through into the next one.
            case ProtoID.sc_car_enter_reply: Serializer.Serialize<network.sc_car_enter_reply>(stream, (network.sc_car_enter_reply)proto); break;
            case ProtoID.cs_car_exit_req: Serializer.Serialize<network.cs_car_exit_req>(stream, (network.cs_car_exit_req)proto); break;
            case ProtoID.sc_car_exit_reply: Serializer.Serialize<network.sc_car_exit_reply>(stream, (network.sc_car_exit_reply)proto); break;
            case ProtoID.cs_car_master_req: Serializer.Serialize<network.cs_car_master_req>(stream, (network.cs_car_master_req)proto); break;
            case ProtoID.sc_car_master_reply: Serializer.Serialize<network.sc_car_master_reply>(stream, (network.sc_car_master_reply)proto); break;
            case ProtoID.cs_car_bet_req: Serializer.Serialize<network.cs_car_bet_req>(stream, (network.cs_car_bet_req)proto); break;
            case ProtoID.sc_car_bet_reply: Serializer.Serialize<network.sc_car_bet_reply>(stream, (network.sc_car_bet_reply)proto); break;
            case ProtoID.cs_car_rebet_req: Serializer.Serialize<network.cs_car_rebet_req>(stream, (network.cs_car_rebet_req)proto); break;
            case ProtoID.sc_car_rebet_reply: Serializer.Serialize<network.sc_car_rebet_reply>(stream, (network.sc_car_rebet_reply)proto); break;
            case ProtoID.cs_car_master_list_req: Serializer.Serialize<network.cs_car_master_list_req>(stream, (network.cs_car_master_list_req)proto); break;
            case ProtoID.cs_car_user_list_req: Serializer.Serialize<network.cs_car_user_list_req>(stream, (network.cs_car_user_list_req)proto); break;
            case ProtoID.sc_car_user_list_reply: Serializer.Serialize<network.sc_car_user_list_reply>(stream, (network.sc_car_user_list_reply)proto); break;
            // This entry is written exactly as in ParseFrom, under the same member name, so a
            // round trip through both methods uses one ID for both sides.
            case ProtoID.sc_car_result_history_req: Serializer.Serialize<network.sc_car_result_history_req>(stream, (network.sc_car_result_history_req)proto); break;
            case ProtoID.sc_car_master_wait_list_reply: Serializer.Serialize<network.sc_car_master_wait_list_reply>(stream, (network.sc_car_master_wait_list_reply)proto); break;
            case ProtoID.sc_car_master_info_reply: Serializer.Serialize<network.sc_car_master_info_reply>(stream, (network.sc_car_master_info_reply)proto); break;
            case ProtoID.sc_car_status_reply: Serializer.Serialize<network.sc_car_status_reply>(stream, (network.sc_car_status_reply)proto); break;
            case ProtoID.sc_car_room_info_reply: Serializer.Serialize<network.sc_car_room_info_reply>(stream, (network.sc_car_room_info_reply)proto); break;
            case ProtoID.sc_car_hint_reply: Serializer.Serialize<network.sc_car_hint_reply>(stream, (network.sc_car_hint_reply)proto); break;
            case ProtoID.sc_car_result_reply: Serializer.Serialize<network.sc_car_result_reply>(stream, (network.sc_car_result_reply)proto); break;
            case ProtoID.sc_car_pool_reply: Serializer.Serialize<network.sc_car_pool_reply>(stream, (network.sc_car_pool_reply)proto); break;
            case ProtoID.cs_car_add_money_req: Serializer.Serialize<network.cs_car_add_money_req>(stream, (network.cs_car_add_money_req)proto); break;
            case ProtoID.sc_car_add_money_reply: Serializer.Serialize<network.sc_car_add_money_reply>(stream, (network.sc_car_add_money_reply)proto); break;
            case ProtoID.cs_car_syn_in_game_state_req: Serializer.Serialize<network.cs_car_syn_in_game_state_req>(stream, (network.cs_car_syn_in_game_state_req)proto); break;
            case ProtoID.sc_car_query_pool_win_player_reply: Serializer.Serialize<network.sc_car_query_pool_win_player_reply>(stream, (network.sc_car_query_pool_win_player_reply)proto); break;
            case ProtoID.cs_car_query_pool_win_player_req: Serializer.Serialize<network.cs_car_query_pool_win_player_req>(stream, (network.cs_car_query_pool_win_player_req)proto); break;
            //牛牛宝箱
            case ProtoID.cs_player_niu_room_chest_draw: Serializer.Serialize<network.cs_player_niu_room_chest_draw>(stream, (network.cs_player_niu_room_chest_draw)proto); break;
            // The chest messages are written with no extra header or prefix. The stream receives
            // only what Serializer.Serialize produces for the cast object.
            case ProtoID.sc_niu_room_chest_draw_reply: Serializer.Serialize<network.sc_niu_room_chest_draw_reply>(stream, (network.sc_niu_room_chest_draw_reply)proto); break;
            case ProtoID.sc_niu_room_chest_info_update: Serializer.Serialize<network.sc_niu_room_chest_info_update>(stream, (network.sc_niu_room_chest_info_update)proto); break;
            case ProtoID.sc_niu_room_chest_times_update: Serializer.Serialize<network.sc_niu_room_chest_times_update>(stream, (network.sc_niu_room_chest_times_update)proto); break;
            //公共
            case ProtoID.cs_common_heartbeat: Serializer.Serialize<network.cs_common_heartbeat>(stream, (network.cs_common_heartbeat)proto); break;
            // Heartbeat and housekeeping messages go through the same write path as game messages.
            // Any sending schedule is decided outside this method.
            case ProtoID.sc_common_heartbeat_reply: Serializer.Serialize<network.sc_common_heartbeat_reply>(stream, (network.sc_common_heartbeat_reply)proto); break;
            case ProtoID.cs_common_proto_count: Serializer.Serialize<network.cs_common_proto_count>(stream, (network.cs_common_proto_count)proto); break;
            case ProtoID.sc_common_proto_count: Serializer.Serialize<network.sc_common_proto_count>(stream, (network.sc_common_proto_count)proto); break;
            case ProtoID.cs_common_proto_clean: Serializer.Serialize<network.cs_common_proto_clean>(stream, (network.cs_common_proto_clean)proto); break;
            case ProtoID.sc_common_proto_clean: Serializer.Serialize<network.sc_common_proto_clean>(stream, (network.sc_common_proto_clean)proto); break;
            case ProtoID.cs_common_bug_feedback: Serializer.Serialize<network.cs_common_bug_feedback>(stream, (network.cs_common_bug_feedback)proto); break;
            case ProtoID.sc_common_bug_feedback: Serializer.Serialize<network.sc_common_bug_feedback>(stream, (network.sc_common_bug_feedback)proto); break;
            //百人常规
            case ProtoID.sc_hundred_niu_room_state_update: Serializer.Serialize<network.sc_hundred_niu_room_state_update>(stream, (network.sc_hundred_niu_room_state_update)proto); break;
            // Hundred-room messages are written one case per ID. Fields left at their defaults may
            // be omitted from the encoding by protobuf-net, so a nearly empty message can produce
            // very few bytes.
            case ProtoID.cs_hundred_niu_enter_room_req: Serializer.Serialize<network.cs_hundred_niu_enter_room_req>(stream, (network.cs_hundred_niu_enter_room_req)proto); break;
            case ProtoID.sc_hundred_niu_enter_room_reply: Serializer.Serialize<network.sc_hundred_niu_enter_room_reply>(stream, (network.sc_hundred_niu_enter_room_reply)proto); break;
            case ProtoID.cs_hundred_niu_player_list_query_req: Serializer.Serialize<network.cs_hundred_niu_player_list_query_req>(stream, (network.cs_hundred_niu_player_list_query_req)proto); break;
            case ProtoID.sc_hundred_niu_player_list_query_reply: Serializer.Serialize<network.sc_hundred_niu_player_list_query_reply>(stream, (network.sc_hundred_niu_player_list_query_reply)proto); break;
            case ProtoID.cs_hundred_niu_free_set_chips_req: Serializer.Serialize<network.cs_hundred_niu_free_set_chips_req>(stream, (network.cs_hundred_niu_free_set_chips_req)proto); break;
            case ProtoID.sc_hundred_niu_free_set_chips_reply: Serializer.Serialize<network.sc_hundred_niu_free_set_chips_reply>(stream, (network.sc_hundred_niu_free_set_chips_reply)proto); break;
            case ProtoID.sc_hundred_niu_free_set_chips_update: Serializer.Serialize<network.sc_hundred_niu_free_set_chips_update>(stream, (network.sc_hundred_niu_free_set_chips_update)proto); break;
            case ProtoID.cs_hundred_niu_sit_down_req: Serializer.Serialize<network.cs_hundred_niu_sit_down_req>(stream, (network.cs_hundred_niu_sit_down_req)proto); break;
            case ProtoID.sc_hundred_niu_sit_down_reply: Serializer.Serialize<network.sc_hundred_niu_sit_down_reply>(stream, (network.sc_hundred_niu_sit_down_reply)proto); break;
            case ProtoID.sc_hundred_niu_seat_player_info_update: Serializer.Serialize<network.sc_hundred_niu_seat_player_info_update>(stream, (network.sc_hundred_niu_seat_player_info_update)proto); break;
            case ProtoID.cs_hundred_be_master_req: Serializer.Serialize<network.cs_hundred_be_master_req>(stream, (network.cs_hundred_be_master_req)proto); break;
            case ProtoID.sc_hundred_be_master_reply: Serializer.Serialize<network.sc_hundred_be_master_reply>(stream, (network.sc_hundred_be_master_reply)proto); break;
            case ProtoID.cs_hundred_query_master_list_req: Serializer.Serialize<network.cs_hundred_query_master_list_req>(stream, (network.cs_hundred_query_master_list_req)proto); break;
            case ProtoID.sc_hundred_query_master_list_reply: Serializer.Serialize<network.sc_hundred_query_master_list_reply>(stream, (network.sc_hundred_query_master_list_reply)proto); break;
            case ProtoID.cs_hundred_niu_in_game_syn_req: Serializer.Serialize<network.cs_hundred_niu_in_game_syn_req>(stream, (network.cs_hundred_niu_in_game_syn_req)proto); break;
            case ProtoID.cs_hundred_leave_room_req: Serializer.Serialize<network.cs_hundred_leave_room_req>(stream, (network.cs_hundred_leave_room_req)proto); break;
            case ProtoID.sc_hundred_leave_room_reply: Serializer.Serialize<network.sc_hundred_leave_room_reply>(stream, (network.sc_hundred_leave_room_reply)proto); break;
            case ProtoID.cs_hundred_query_winning_rec_req: Serializer.Serialize<network.cs_hundred_query_winning_rec_req>(stream, (network.cs_hundred_query_winning_rec_req)proto); break;
            case ProtoID.sc_hundred_query_winning_rec_reply: Serializer.Serialize<network.sc_hundred_query_winning_rec_reply>(stream, (network.sc_hundred_query_winning_rec_reply)proto); break;
            case ProtoID.sc_hundred_player_gold_change_update: Serializer.Serialize<network.sc_hundred_player_gold_change_update>(stream, (network.sc_hundred_player_gold_change_update)proto); break;
            case ProtoID.cs_hundred_query_pool_win_player_req: Serializer.Serialize<network.cs_hundred_query_pool_win_player_req>(stream, (network.cs_hundred_query_pool_win_player_req)proto); break;
            //道具（常规用）
            case ProtoID.sc_items_update: Serializer.Serialize<network.sc_items_update>(stream, (network.sc_items_update)proto); break;
            // Item messages are written as their own types. Writing an item add object under the
            // item update ID would fail at the cast, which keeps the ID and the body from drifting
            // apart on this side.
            case ProtoID.sc_items_add: Serializer.Serialize<network.sc_items_add>(stream, (network.sc_items_add)proto); break;
            case ProtoID.sc_items_delete: Serializer.Serialize<network.sc_items_delete>(stream, (network.sc_items_delete)proto); break;
            case ProtoID.sc_items_init_update: Serializer.Serialize<network.sc_items_init_update>(stream, (network.sc_items_init_update)proto); break;
            case ProtoID.cs_item_use_req: Serializer.Serialize<network.cs_item_use_req>(stream, (network.cs_item_use_req)proto); break;
            case ProtoID.sc_item_use_reply: Serializer.Serialize<network.sc_item_use_reply>(stream, (network.sc_item_use_reply)proto); break;
            //拉霸
            case ProtoID.cs_laba_enter_room_req: Serializer.Serialize<network.cs_laba_enter_room_req>(stream, (network.cs_laba_enter_room_req)proto); break;
            // Slot machine enter, leave, pool and spin messages are written in turn. Neither this
            // method nor ParseFrom flushes or closes the stream, so buffering and disposal stay
            // with the caller.
            case ProtoID.sc_laba_enter_room_reply: Serializer.Serialize<network.sc_laba_enter_room_reply>(stream, (network.sc_laba_enter_room_reply)proto); break;
            case ProtoID.cs_laba_leave_room_req: Serializer.Serialize<network.cs_laba_leave_room_req>(stream, (network.cs_laba_leave_room_req)proto); break;
            case ProtoID.sc_laba_leave_room_reply: Serializer.Serialize<network.sc_laba_leave_room_reply>(stream, (network.sc_laba_leave_room_reply)proto); break;
            case ProtoID.sc_laba_pool_num_update: Serializer.Serialize<network.sc_laba_pool_num_update>(stream, (network.sc_laba_pool_num_update)proto); break;
            case ProtoID.cs_laba_spin_req: Serializer.Serialize<network.cs_laba_spin_req>(stream, (network.cs_laba_spin_req)proto); break;
            case ProtoID.sc_laba_spin_reply: Serializer.Serialize<network.sc_laba_spin_reply>(stream, (network.sc_laba_spin_reply)proto); break;
            // Game task, box and red pack task entries follow the slot machine entries here, in
            // the same placement as in ParseFrom.
            case ProtoID.sc_game_task_info_update: Serializer.Serialize<network.sc_game_task_info_update>(stream, (network.sc_game_task_info_update)proto); break;
            case ProtoID.sc_game_task_box_info_update: Serializer.Serialize<network.sc_game_task_box_info_update>(stream, (network.sc_game_task_box_info_update)proto); break;
            case ProtoID.cs_game_task_draw_req: Serializer.Serialize<network.cs_game_task_draw_req>(stream, (network.cs_game_task_draw_req)proto); break;
            case ProtoID.sc_game_task_draw_reply: Serializer.Serialize<network.sc_game_task_draw_reply>(stream, (network.sc_game_task_draw_reply)proto); break;
            case ProtoID.cs_game_task_box_draw_req: Serializer.Serialize<network.cs_game_task_box_draw_req>(stream, (network.cs_game_task_box_draw_req)proto); break;
            case ProtoID.sc_game_task_box_draw_reply: Serializer.Serialize<network.sc_game_task_box_draw_reply>(stream, (network.sc_game_task_box_draw_reply)proto); break;
            case ProtoID.sc_redpack_task_draw_list_update: Serializer.Serialize<network.sc_redpack_task_draw_list_update>(stream, (network.sc_redpack_task_draw_list_update)proto); break;
            case ProtoID.cs_redpack_task_draw_req: Serializer.Serialize<network.cs_redpack_task_draw_req>(stream, (network.cs_redpack_task_draw_req)proto); break;
            case ProtoID.sc_redpack_task_draw_reply: Serializer.Serialize<network.sc_redpack_task_draw_reply>(stream, (network.sc_redpack_task_draw_reply)proto); break;
            //长安转转转
            case ProtoID.cs_win_player_list: Serializer.Serialize<network.cs_win_player_list>(stream, (network.cs_win_player_list)proto); break;
            // The win player list pair is written by prefix-exact name; a cs_ object cannot be
            // sent under the sc_ ID because the cast would fail.
            case ProtoID.sc_win_player_list: Serializer.Serialize<network.sc_win_player_list>(stream, (network.sc_win_player_list)proto); break;
            //超级拉霸
            case ProtoID.cs_airlaba_enter_room_req: Serializer.Serialize<network.cs_airlaba_enter_room_req>(stream, (network.cs_airlaba_enter_room_req)proto); break;
            // Airlaba messages are written with their own types, separate from the slot machine
            // types, even where the name tails match.
            case ProtoID.sc_airlaba_enter_room_reply: Serializer.Serialize<network.sc_airlaba_enter_room_reply>(stream, (network.sc_airlaba_enter_room_reply)proto); break;
            case ProtoID.cs_airlaba_leave_room_req: Serializer.Serialize<network.cs_airlaba_leave_room_req>(stream, (network.cs_airlaba_leave_room_req)proto); break;
            case ProtoID.sc_airlaba_leave_room_reply: Serializer.Serialize<network.sc_airlaba_leave_room_reply>(stream, (network.sc_airlaba_leave_room_reply)proto); break;
            case ProtoID.cs_airlaba_fire_bet_req: Serializer.Serialize<network.cs_airlaba_fire_bet_req>(stream, (network.cs_airlaba_fire_bet_req)proto); break;
            case ProtoID.sc_airlaba_fire_bet_reply: Serializer.Serialize<network.sc_airlaba_fire_bet_reply>(stream, (network.sc_airlaba_fire_bet_reply)proto); break;
            case ProtoID.cs_airlaba_switch_phase_req: Serializer.Serialize<network.cs_airlaba_switch_phase_req>(stream, (network.cs_airlaba_switch_phase_req)proto); break;
            case ProtoID.sc_airlaba_switch_phase_reply: Serializer.Serialize<network.sc_airlaba_switch_phase_reply>(stream, (network.sc_airlaba_switch_phase_reply)proto); break;
            case ProtoID.sc_airlaba_pool_num_update: Serializer.Serialize<network.sc_airlaba_pool_num_update>(stream, (network.sc_airlaba_pool_num_update)proto); break;
            case ProtoID.cs_airlaba_use_item_req: Serializer.Serialize<network.cs_airlaba_use_item_req>(stream, (network.cs_airlaba_use_item_req)proto); break;
            case ProtoID.sc_airlaba_use_item_reply: Serializer.Serialize<network.sc_airlaba_use_item_reply>(stream, (network.sc_airlaba_use_item_reply)proto); break;
            case ProtoID.cs_airlaba_impov_sub_req: Serializer.Serialize<network.cs_airlaba_impov_sub_req>(stream, (network.cs_airlaba_impov_sub_req)proto); break;
            case ProtoID.sc_airlaba_impov_sub_reply: Serializer.Serialize<network.sc_airlaba_impov_sub_reply>(stream, (network.sc_airlaba_impov_sub_reply)proto); break;
            
            // The room consume pair has no header here either. Writing it appends to the stream at
            // the current position, just like every other case.
            case ProtoID.cs_room_consume_req: Serializer.Serialize<network.cs_room_consume_req>(stream, (network.cs_room_consume_req)proto); break;
            case ProtoID.sc_room_consume_rsp: Serializer.Serialize<network.sc_room_consume_rsp>(stream, (network.sc_room_consume_rsp)proto); break;
            //XXL
            case ProtoID.cs_xxl_spin_req: Serializer.Serialize<network.cs_xxl_spin_req>(stream, (network.cs_xxl_spin_req)proto); break;
            // The XXL spin and room pairs are written through the same cast-then-serialize step.
            case ProtoID.sc_xxl_spin_reply: Serializer.Serialize<network.sc_xxl_spin_reply>(stream, (network.sc_xxl_spin_reply)proto); break;
            case ProtoID.cs_xxl_room_req: Serializer.Serialize<network.cs_xxl_room_req>(stream, (network.cs_xxl_room_req)proto); break;
            case ProtoID.sc_xxl_room_reply: Serializer.Serialize<network.sc_xxl_room_reply>(stream, (network.sc_xxl_room_reply)proto); break;
            //登录
            case ProtoID.cs_laba_pool_num_req: Serializer.Serialize<network.cs_laba_pool_num_req>(stream, (network.cs_laba_pool_num_req)proto); break;
            // The login entries follow the pool number request, which sits under the login header
            // in both methods. Writing cs_login into a MemoryStream and rewinding it gives
            // ParseFrom the exact bytes it needs under the same ID.
            case ProtoID.cs_login: Serializer.Serialize<network.cs_login>(stream, (network.cs_login)proto); break;
            case ProtoID.sc_login_reply: Serializer.Serialize<network.sc_login_reply>(stream, (network.sc_login_reply)proto); break;
            case ProtoID.cs_login_out: Serializer.Serialize<network.cs_login_out>(stream, (network.cs_login_out)proto); break;
            case ProtoID.cs_login_reconnection: Serializer.Serialize<network.cs_login_reconnection>(stream, (network.cs_login_reconnection)proto); break;
            case ProtoID.sc_login_reconnection_reply: Serializer.Serialize<network.sc_login_reconnection_reply>(stream, (network.sc_login_reconnection_reply)proto); break;
            case ProtoID.sc_login_repeat: Serializer.Serialize<network.sc_login_repeat>(stream, (network.sc_login_repeat)proto); break;
            case ProtoID.sc_login_proto_complete: Serializer.Serialize<network.sc_login_proto_complete>(stream, (network.sc_login_proto_complete)proto); break;
            //邮件
            case ProtoID.sc_mails_init_update: Serializer.Serialize<network.sc_mails_init_update>(stream, (network.sc_mails_init_update)proto); break;
            // Mail entries are written individually. Each call writes one mail message, and
            // several calls on the same stream would place their bodies back to back with nothing
            // between them. ParseFrom could not split such a stream, because it reads to the end.
            case ProtoID.sc_mail_add: Serializer.Serialize<network.sc_mail_add>(stream, (network.sc_mail_add)proto); break;
            case ProtoID.cs_mail_delete_request: Serializer.Serialize<network.cs_mail_delete_request>(stream, (network.cs_mail_delete_request)proto); break;
            case ProtoID.sc_mail_delete_reply: Serializer.Serialize<network.sc_mail_delete_reply>(stream, (network.sc_mail_delete_reply)proto); break;
            case ProtoID.cs_read_mail: Serializer.Serialize<network.cs_read_mail>(stream, (network.cs_read_mail)proto); break;
            case ProtoID.cs_mail_draw_request: Serializer.Serialize<network.cs_mail_draw_request>(stream, (network.cs_mail_draw_request)proto); break;
            case ProtoID.sc_mail_draw_reply: Serializer.Serialize<network.sc_mail_draw_reply>(stream, (network.sc_mail_draw_reply)proto); break;
            //临时使用的协议
            case ProtoID.cs_draw_mission_request: Serializer.Serialize<network.cs_draw_mission_request>(stream, (network.cs_draw_mission_request)proto); break;
            // Mission and task entries under this header use the same write step. A task object
            // written under the mission ID would fail at the cast, because the two are distinct
            // types.
            case ProtoID.sc_draw_mission_result_reply: Serializer.Serialize<network.sc_draw_mission_result_reply>(stream, (network.sc_draw_mission_result_reply)proto); break;
            case ProtoID.sc_mission: Serializer.Serialize<network.sc_mission>(stream, (network.sc_mission)proto); break;
            case ProtoID.sc_mission_update: Serializer.Serialize<network.sc_mission_update>(stream, (network.sc_mission_update)proto); break;
            case ProtoID.sc_mission_add: Serializer.Serialize<network.sc_mission_add>(stream, (network.sc_mission_add)proto); break;
            case ProtoID.sc_mission_del: Serializer.Serialize<network.sc_mission_del>(stream, (network.sc_mission_del)proto); break;
            case ProtoID.cs_draw_task_request: Serializer.Serialize<network.cs_draw_task_request>(stream, (network.cs_draw_task_request)proto); break;
            case ProtoID.sc_draw_task_result_reply: Serializer.Serialize<network.sc_draw_task_result_reply>(stream, (network.sc_draw_task_result_reply)proto); break;
            case ProtoID.sc_task: Serializer.Serialize<network.sc_task>(stream, (network.sc_task)proto); break;
            case ProtoID.sc_task_update: Serializer.Serialize<network.sc_task_update>(stream, (network.sc_task_update)proto); break;
            case ProtoID.sc_task_add: Serializer.Serialize<network.sc_task_add>(stream, (network.sc_task_add)proto); break;
            case ProtoID.sc_task_del: Serializer.Serialize<network.sc_task_del>(stream, (network.sc_task_del)proto); break;
            case ProtoID.cs_task_active_request: Serializer.Serialize<network.cs_task_active_request>(stream, (network.cs_task_active_request)proto); break;
            case ProtoID.sc_task_active_reply: Serializer.Serialize<network.sc_task_active_reply>(stream, (network.sc_task_active_reply)proto); break;
            //牛牛
            case ProtoID.sc_niu_room_state_update: Serializer.Serialize<network.sc_niu_room_state_update>(stream, (network.sc_niu_room_state_update)proto); break;
            // Niu room entries are written as given. The method does not check rates, cards or
            // seat positions, and it writes whatever values the object holds.
            case ProtoID.cs_niu_enter_room_req: Serializer.Serialize<network.cs_niu_enter_room_req>(stream, (network.cs_niu_enter_room_req)proto); break;
            case ProtoID.sc_niu_enter_room_reply: Serializer.Serialize<network.sc_niu_enter_room_reply>(stream, (network.sc_niu_enter_room_reply)proto); break;
            case ProtoID.sc_niu_enter_room_player_info_update: Serializer.Serialize<network.sc_niu_enter_room_player_info_update>(stream, (network.sc_niu_enter_room_player_info_update)proto); break;
            case ProtoID.cs_niu_choose_master_rate_req: Serializer.Serialize<network.cs_niu_choose_master_rate_req>(stream, (network.cs_niu_choose_master_rate_req)proto); break;
            case ProtoID.sc_niu_choose_master_rate_reply: Serializer.Serialize<network.sc_niu_choose_master_rate_reply>(stream, (network.sc_niu_choose_master_rate_reply)proto); break;
            case ProtoID.sc_niu_player_choose_master_rate_update: Serializer.Serialize<network.sc_niu_player_choose_master_rate_update>(stream, (network.sc_niu_player_choose_master_rate_update)proto); break;
            case ProtoID.cs_niu_choose_free_rate_req: Serializer.Serialize<network.cs_niu_choose_free_rate_req>(stream, (network.cs_niu_choose_free_rate_req)proto); break;
            case ProtoID.sc_niu_choose_free_rate_reply: Serializer.Serialize<network.sc_niu_choose_free_rate_reply>(stream, (network.sc_niu_choose_free_rate_reply)proto); break;
            case ProtoID.sc_niu_player_choose_free_rate_update: Serializer.Serialize<network.sc_niu_player_choose_free_rate_update>(stream, (network.sc_niu_player_choose_free_rate_update)proto); break;
            case ProtoID.cs_niu_leave_room_req: Serializer.Serialize<network.cs_niu_leave_room_req>(stream, (network.cs_niu_leave_room_req)proto); break;
            case ProtoID.sc_niu_leave_room_reply: Serializer.Serialize<network.sc_niu_leave_room_reply>(stream, (network.sc_niu_leave_room_reply)proto); break;
            case ProtoID.sc_niu_leave_room_player_pos_update: Serializer.Serialize<network.sc_niu_leave_room_player_pos_update>(stream, (network.sc_niu_leave_room_player_pos_update)proto); break;
            case ProtoID.cs_niu_submit_card_req: Serializer.Serialize<network.cs_niu_submit_card_req>(stream, (network.cs_niu_submit_card_req)proto); break;
            case ProtoID.sc_niu_submit_card_reply: Serializer.Serialize<network.sc_niu_submit_card_reply>(stream, (network.sc_niu_submit_card_reply)proto); break;
            case ProtoID.sc_niu_player_submit_card_update: Serializer.Serialize<network.sc_niu_player_submit_card_update>(stream, (network.sc_niu_player_submit_card_update)proto); break;
            case ProtoID.cs_niu_syn_in_game_state_req: Serializer.Serialize<network.cs_niu_syn_in_game_state_req>(stream, (network.cs_niu_syn_in_game_state_req)proto); break;
            case ProtoID.cs_niu_query_player_room_info_req: Serializer.Serialize<network.cs_niu_query_player_room_info_req>(stream, (network.cs_niu_query_player_room_info_req)proto); break;
            case ProtoID.sc_niu_player_room_info_update: Serializer.Serialize<network.sc_niu_player_room_info_update>(stream, (network.sc_niu_player_room_info_update)proto); break;
            case ProtoID.sc_niu_player_back_to_room_info_update: Serializer.Serialize<network.sc_niu_player_back_to_room_info_update>(stream, (network.sc_niu_player_back_to_room_info_update)proto); break;
            //红包房
            case ProtoID.sc_redpack_room_reset_times_update: Serializer.Serialize<network.sc_redpack_room_reset_times_update>(stream, (network.sc_redpack_room_reset_times_update)proto); break;
            // Red pack room entries, including the relive and timer messages, are written with one
            // call each.
            case ProtoID.sc_redpack_room_player_times_update: Serializer.Serialize<network.sc_redpack_room_player_times_update>(stream, (network.sc_redpack_room_player_times_update)proto); break;
            case ProtoID.sc_redpack_room_redpack_notice_update: Serializer.Serialize<network.sc_redpack_room_redpack_notice_update>(stream, (network.sc_redpack_room_redpack_notice_update)proto); break;
            case ProtoID.cs_redpack_room_draw_req: Serializer.Serialize<network.cs_redpack_room_draw_req>(stream, (network.cs_redpack_room_draw_req)proto); break;
            case ProtoID.sc_redpack_room_draw_reply: Serializer.Serialize<network.sc_redpack_room_draw_reply>(stream, (network.sc_redpack_room_draw_reply)proto); break;
            case ProtoID.sc_redpack_redpack_timer_sec_update: Serializer.Serialize<network.sc_redpack_redpack_timer_sec_update>(stream, (network.sc_redpack_redpack_timer_sec_update)proto); break;
            case ProtoID.cs_redpack_relive_req: Serializer.Serialize<network.cs_redpack_relive_req>(stream, (network.cs_redpack_relive_req)proto); break;
            case ProtoID.sc_redpack_relive_reply: Serializer.Serialize<network.sc_redpack_relive_reply>(stream, (network.sc_redpack_relive_reply)proto); break;
            case ProtoID.sc_redpack_relive_times: Serializer.Serialize<network.sc_redpack_relive_times>(stream, (network.sc_redpack_relive_times)proto); break;
            // The fudai pool update closes this block as in ParseFrom.
            case ProtoID.sc_fudai_pool_update: Serializer.Serialize<network.sc_fudai_pool_update>(stream, (network.sc_fudai_pool_update)proto); break;
            //玩家
            case ProtoID.sc_player_base_info: Serializer.Serialize<network.sc_player_base_info>(stream, (network.sc_player_base_info)proto); break;
            // Player info, name, head icon, chat, notice and tips messages are written in turn.
            // String fields are encoded by protobuf-net as UTF-8.
            case ProtoID.cs_player_change_name_req: Serializer.Serialize<network.cs_player_change_name_req>(stream, (network.cs_player_change_name_req)proto); break;
            case ProtoID.sc_player_change_name_reply: Serializer.Serialize<network.sc_player_change_name_reply>(stream, (network.sc_player_change_name_reply)proto); break;
            case ProtoID.cs_player_change_headicon_req: Serializer.Serialize<network.cs_player_change_headicon_req>(stream, (network.cs_player_change_headicon_req)proto); break;
            case ProtoID.sc_player_change_headicon_reply: Serializer.Serialize<network.sc_player_change_headicon_reply>(stream, (network.sc_player_change_headicon_reply)proto); break;
            case ProtoID.cs_player_chat: Serializer.Serialize<network.cs_player_chat>(stream, (network.cs_player_chat)proto); break;
            case ProtoID.sc_player_chat: Serializer.Serialize<network.sc_player_chat>(stream, (network.sc_player_chat)proto); break;
            case ProtoID.sc_player_sys_notice: Serializer.Serialize<network.sc_player_sys_notice>(stream, (network.sc_player_sys_notice)proto); break;
            case ProtoID.sc_tips: Serializer.Serialize<network.sc_tips>(stream, (network.sc_tips)proto); break;
            case ProtoID.cs_query_player_winning_rec_req: Serializer.Serialize<network.cs_query_player_winning_rec_req>(stream, (network.cs_query_player_winning_rec_req)proto); break;
            case ProtoID.sc_query_player_winning_rec_reply: Serializer.Serialize<network.sc_query_player_winning_rec_reply>(stream, (network.sc_query_player_winning_rec_reply)proto); break;
            case ProtoID.cs_niu_query_in_game_player_num_req: Serializer.Serialize<network.cs_niu_query_in_game_player_num_req>(stream, (network.cs_niu_query_in_game_player_num_req)proto); break;
            case ProtoID.sc_niu_query_in_game_player_num_reply: Serializer.Serialize<network.sc_niu_query_in_game_player_num_reply>(stream, (network.sc_niu_query_in_game_player_num_reply)proto); break;
            //每日救济 每日签到
            case ProtoID.cs_niu_subsidy_req: Serializer.Serialize<network.cs_niu_subsidy_req>(stream, (network.cs_niu_subsidy_req)proto); break;
            // Subsidy, name making and check-in entries are written with the same pattern,
            // including the make-up check-in request.
            case ProtoID.sc_niu_subsidy_reply: Serializer.Serialize<network.sc_niu_subsidy_reply>(stream, (network.sc_niu_subsidy_reply)proto); break;
            case ProtoID.sc_niu_subsidy_info_update: Serializer.Serialize<network.sc_niu_subsidy_info_update>(stream, (network.sc_niu_subsidy_info_update)proto); break;
            case ProtoID.cs_niu_special_subsidy_share: Serializer.Serialize<network.cs_niu_special_subsidy_share>(stream, (network.cs_niu_special_subsidy_share)proto); break;
            case ProtoID.sc_niu_special_subsidy_share: Serializer.Serialize<network.sc_niu_special_subsidy_share>(stream, (network.sc_niu_special_subsidy_share)proto); break;
            case ProtoID.cs_player_base_make_name: Serializer.Serialize<network.cs_player_base_make_name>(stream, (network.cs_player_base_make_name)proto); break;
            case ProtoID.sc_player_base_make_name_back: Serializer.Serialize<network.sc_player_base_make_name_back>(stream, (network.sc_player_base_make_name_back)proto); break;
            case ProtoID.cs_daily_checkin_req: Serializer.Serialize<network.cs_daily_checkin_req>(stream, (network.cs_daily_checkin_req)proto); break;
            case ProtoID.sc_daily_checkin_reply: Serializer.Serialize<network.sc_daily_checkin_reply>(stream, (network.sc_daily_checkin_reply)proto); break;
            case ProtoID.sc_daily_checkin_info_update: Serializer.Serialize<network.sc_daily_checkin_info_update>(stream, (network.sc_daily_checkin_info_update)proto); break;
            case ProtoID.cs_make_up_for_checkin_req: Serializer.Serialize<network.cs_make_up_for_checkin_req>(stream, (network.cs_make_up_for_checkin_req)proto); break;
            //绑定手机
            case ProtoID.sc_player_phone_num_info_update: Serializer.Serialize<network.sc_player_phone_num_info_update>(stream, (network.sc_player_phone_num_info_update)proto); break;
            // The phone binding entries are followed here by the special subsidy info update. In
            // ParseFrom that entry sits under its own header, and the different placement has no
            // effect on dispatch.
            case ProtoID.sc_player_bind_phone_num: Serializer.Serialize<network.sc_player_bind_phone_num>(stream, (network.sc_player_bind_phone_num)proto); break;
            case ProtoID.cs_player_bind_phone_num_draw: Serializer.Serialize<network.cs_player_bind_phone_num_draw>(stream, (network.cs_player_bind_phone_num_draw)proto); break;
            case ProtoID.sc_player_bind_phone_num_draw_reply: Serializer.Serialize<network.sc_player_bind_phone_num_draw_reply>(stream, (network.sc_player_bind_phone_num_draw_reply)proto); break;
            // The special subsidy update, rank query and VIP reward entries keep the exact
            // spellings used in ParseFrom, including qurey, so that the same ID keys both
            // directions.
            case ProtoID.sc_niu_special_subsidy_info_update: Serializer.Serialize<network.sc_niu_special_subsidy_info_update>(stream, (network.sc_niu_special_subsidy_info_update)proto); break;
            case ProtoID.cs_rank_query_req: Serializer.Serialize<network.cs_rank_query_req>(stream, (network.cs_rank_query_req)proto); break;
            case ProtoID.sc_rank_qurey_reply: Serializer.Serialize<network.sc_rank_qurey_reply>(stream, (network.sc_rank_qurey_reply)proto); break;
            case ProtoID.cs_vip_daily_reward: Serializer.Serialize<network.cs_vip_daily_reward>(stream, (network.cs_vip_daily_reward)proto); break;
            case ProtoID.sc_vip_daily_reward: Serializer.Serialize<network.sc_vip_daily_reward>(stream, (network.sc_vip_daily_reward)proto); break;
            //任务界面引导
            case ProtoID.sc_guide_info_update: Serializer.Serialize<network.sc_guide_info_update>(stream, (network.sc_guide_info_update)proto); break;
            // Guide and hundred-room weekly rank entries are written as plain cases.
            case ProtoID.cs_guide_next_step_req: Serializer.Serialize<network.cs_guide_next_step_req>(stream, (network.cs_guide_next_step_req)proto); break;
            case ProtoID.sc_guide_next_step_reply: Serializer.Serialize<network.sc_guide_next_step_reply>(stream, (network.sc_guide_next_step_reply)proto); break;
            case ProtoID.cs_hundred_last_week_rank_query_req: Serializer.Serialize<network.cs_hundred_last_week_rank_query_req>(stream, (network.cs_hundred_last_week_rank_query_req)proto); break;
            case ProtoID.sc_hundred_last_week_rank_query_reply: Serializer.Serialize<network.sc_hundred_last_week_rank_query_reply>(stream, (network.sc_hundred_last_week_rank_query_reply)proto); break;
            //实名认证
            case ProtoID.cs_real_name_update: Serializer.Serialize<network.cs_real_name_update>(stream, (network.cs_real_name_update)proto); break;
            // Real-name and rank reward entries follow. The sc_ member ending in req is written
            // under that exact name, matching the ParseFrom entry for the same ID.
            case ProtoID.sc_real_name_update: Serializer.Serialize<network.sc_real_name_update>(stream, (network.sc_real_name_update)proto); break;
            case ProtoID.cs_real_name_req: Serializer.Serialize<network.cs_real_name_req>(stream, (network.cs_real_name_req)proto); break;
            case ProtoID.sc_real_name_req: Serializer.Serialize<network.sc_real_name_req>(stream, (network.sc_real_name_req)proto); break;
            case ProtoID.cs_super_laba_last_week_rank_query_req: Serializer.Serialize<network.cs_super_laba_last_week_rank_query_req>(stream, (network.cs_super_laba_last_week_rank_query_req)proto); break;
            case ProtoID.sc_super_laba_last_week_rank_query_reply: Serializer.Serialize<network.sc_super_laba_last_week_rank_query_reply>(stream, (network.sc_super_laba_last_week_rank_query_reply)proto); break;
            case ProtoID.cs_query_last_daily_rank_reward_req: Serializer.Serialize<network.cs_query_last_daily_rank_reward_req>(stream, (network.cs_query_last_daily_rank_reward_req)proto); break;
            case ProtoID.sc_query_last_daily_rank_reward_reply: Serializer.Serialize<network.sc_query_last_daily_rank_reward_reply>(stream, (network.sc_query_last_daily_rank_reward_reply)proto); break;
            // The stickiness red pack notify, draw and notify-request entries are written
            // separately. The notify object and the notify request object are different types and
            // cannot be swapped.
            case ProtoID.sc_player_stickiness_redpack_info_notify: Serializer.Serialize<network.sc_player_stickiness_redpack_info_notify>(stream, (network.sc_player_stickiness_redpack_info_notify)proto); break;
            case ProtoID.cs_stickiness_redpack_draw_req: Serializer.Serialize<network.cs_stickiness_redpack_draw_req>(stream, (network.cs_stickiness_redpack_draw_req)proto); break;
            case ProtoID.sc_stickiness_redpack_draw_resp: Serializer.Serialize<network.sc_stickiness_redpack_draw_resp>(stream, (network.sc_stickiness_redpack_draw_resp)proto); break;
            case ProtoID.cs_player_stickiness_redpack_info_notify_req: Serializer.Serialize<network.cs_player_stickiness_redpack_info_notify_req>(stream, (network.cs_player_stickiness_redpack_info_notify_req)proto); break;
            case ProtoID.sc_player_bet_stickiness_notify: Serializer.Serialize<network.sc_player_bet_stickiness_notify>(stream, (network.sc_player_bet_stickiness_notify)proto); break;
            case ProtoID.cs_player_bet_stickiness_redpack_draw_req: Serializer.Serialize<network.cs_player_bet_stickiness_redpack_draw_req>(stream, (network.cs_player_bet_stickiness_redpack_draw_req)proto); break;
            case ProtoID.sc_player_bet_stickiness_redpack_draw_resp: Serializer.Serialize<network.sc_player_bet_stickiness_redpack_draw_resp>(stream, (network.sc_player_bet_stickiness_redpack_draw_resp)proto); break;
            // Bet lock config and update notify finish this run before the salary entries.
            case ProtoID.cs_bet_lock_config_req: Serializer.Serialize<network.cs_bet_lock_config_req>(stream, (network.cs_bet_lock_config_req)proto); break;
            case ProtoID.sc_bet_lock_config_resp: Serializer.Serialize<network.sc_bet_lock_config_resp>(stream, (network.sc_bet_lock_config_resp)proto); break;
            case ProtoID.sc_bet_lock_update_notify: Serializer.Serialize<network.sc_bet_lock_update_notify>(stream, (network.sc_bet_lock_update_notify)proto); break;
            // The salary cases wrap their statements in braces. The braces only open a scope. The
            // break inside still leaves the switch, so these cases behave like the one-line cases
            // around them.
            case ProtoID.cs_player_salary_query_req:
                {
                    // The cast and the write run inside the block, followed by the break. Any
                    // local declared in such a block would be confined to it and would not clash
                    // with other cases.
                    Serializer.Serialize<network.cs_player_salary_query_req>(stream, (network.cs_player_salary_query_req)proto); break;
                }
            case ProtoID.sc_player_salary_query_resp:
                {
                    // Same braced form as the salary query request; the reply object must be a
                    // network.sc_player_salary_query_resp or the cast throws.
                    Serializer.Serialize<network.sc_player_salary_query_resp>(stream, (network.sc_player_salary_query_resp)proto); break;
                }
            case ProtoID.cs_player_salary_draw_req:
                {
                    // The salary draw request is written under its own ID in the same braced form.
                    Serializer.Serialize<network.cs_player_salary_draw_req>(stream, (network.cs_player_salary_draw_req)proto); break;
                }
            case ProtoID.sc_player_salary_draw_resp:
                {
                    // The draw response ends the braced run. The next header comment sits between
                    // this block and the lottery case and has no effect on the code.
                    Serializer.Serialize<network.sc_player_salary_draw_resp>(stream, (network.sc_player_salary_draw_resp)proto); break;
                }
            //转盘
            case ProtoID.cs_lottery_draw_req: Serializer.Serialize<network.cs_lottery_draw_req>(stream, (network.cs_lottery_draw_req)proto); break;
            // Lottery draw request and response are written as a pair of plain cases.
            case ProtoID.sc_lottery_draw_resp: Serializer.Serialize<network.sc_lottery_draw_resp>(stream, (network.sc_lottery_draw_resp)proto); break;
            //比武大会
            case ProtoID.cs_biwu_req: Serializer.Serialize<network.cs_biwu_req>(stream, (network.cs_biwu_req)proto); break;
            // The biwu pair follows the same rule: exact type in the cast, same type in the
            // generic argument.
            case ProtoID.sc_biwu_resp: Serializer.Serialize<network.sc_biwu_resp>(stream, (network.sc_biwu_resp)proto); break;
            //鸡年大吉
            case ProtoID.cs_chick_req: Serializer.Serialize<network.cs_chick_req>(stream, (network.cs_chick_req)proto); break;
            // The chick pair is written in the same way.
            case ProtoID.sc_chick_resp: Serializer.Serialize<network.sc_chick_resp>(stream, (network.sc_chick_resp)proto); break;
            //狂欢分享
            case ProtoID.cs_kuanghuan_req: Serializer.Serialize<network.cs_kuanghuan_req>(stream, (network.cs_kuanghuan_req)proto); break;
            // The kuanghuan pair is written with one call each.
            case ProtoID.sc_kuanghuan_resp: Serializer.Serialize<network.sc_kuanghuan_resp>(stream, (network.sc_kuanghuan_resp)proto); break;
            //江湖令
            case ProtoID.sc_red_power_resp: Serializer.Serialize<network.sc_red_power_resp>(stream, (network.sc_red_power_resp)proto); break;
            // The red power get request and its response follow the standalone red power response
            // above.
            case ProtoID.cs_red_power_get_req: Serializer.Serialize<network.cs_red_power_get_req>(stream, (network.cs_red_power_get_req)proto); break;
            case ProtoID.sc_red_power_get_resp: Serializer.Serialize<network.sc_red_power_get_resp>(stream, (network.sc_red_power_get_resp)proto); break;
            //基金比赛
            case ProtoID.cs_fund_rank_query_req: Serializer.Serialize<network.cs_fund_rank_query_req>(stream, (network.cs_fund_rank_query_req)proto); break;
            // The fund rank reply completes the pair started by the fund rank request.
            case ProtoID.sc_fund_rank_query_reply: Serializer.Serialize<network.sc_fund_rank_query_reply>(stream, (network.sc_fund_rank_query_reply)proto); break;
            //铜钱久旺
            case ProtoID.sc_wingold_resp: Serializer.Serialize<network.sc_wingold_resp>(stream, (network.sc_wingold_resp)proto); break;

            // The alipay info request is written like the wingold response above it, as a single
            // case with no pair beside it.
            case ProtoID.cs_player_info_alipay: Serializer.Serialize<network.cs_player_info_alipay>(stream, (network.cs_player_info_alipay)proto); break;

            //奖品兑换协议
            case ProtoID.sc_prize_config_update: Serializer.Serialize<network.sc_prize_config_update>(stream, (network.sc_prize_config_update)proto); break;
            // The prize query, exchange, record, address and red-point entries are written one by
            // one. The blank line before the phonecard entries does not split the switch into
            // sections.
            case ProtoID.cs_prize_query_one_req: Serializer.Serialize<network.cs_prize_query_one_req>(stream, (network.cs_prize_query_one_req)proto); break;
            case ProtoID.sc_prize_query_one_reply: Serializer.Serialize<network.sc_prize_query_one_reply>(stream, (network.sc_prize_query_one_reply)proto); break;
            case ProtoID.cs_prize_exchange_req: Serializer.Serialize<network.cs_prize_exchange_req>(stream, (network.cs_prize_exchange_req)proto); break;
            case ProtoID.sc_prize_exchange_reply: Serializer.Serialize<network.sc_prize_exchange_reply>(stream, (network.sc_prize_exchange_reply)proto); break;
            case ProtoID.sc_prize_exchange_record_update: Serializer.Serialize<network.sc_prize_exchange_record_update>(stream, (network.sc_prize_exchange_record_update)proto); break;
            case ProtoID.sc_prize_address_info_update: Serializer.Serialize<network.sc_prize_address_info_update>(stream, (network.sc_prize_address_info_update)proto); break;
            case ProtoID.cs_prize_address_change_req: Serializer.Serialize<network.cs_prize_address_change_req>(stream, (network.cs_prize_address_change_req)proto); break;
            case ProtoID.sc_prize_address_change_reply: Serializer.Serialize<network.sc_prize_address_change_reply>(stream, (network.sc_prize_address_change_reply)proto); break;
            case ProtoID.sc_prize_storage_red_point_update: Serializer.Serialize<network.sc_prize_storage_red_point_update>(stream, (network.sc_prize_storage_red_point_update)proto); break;

            // The phonecard key query pair is written after the blank line, still inside the same
            // switch.
            case ProtoID.cs_prize_query_phonecard_key_req: Serializer.Serialize<network.cs_prize_query_phonecard_key_req>(stream, (network.cs_prize_query_phonecard_key_req)proto); break;
            case ProtoID.sc_prize_query_phonecard_key_reply: Serializer.Serialize<network.sc_prize_query_phonecard_key_reply>(stream, (network.sc_prize_query_phonecard_key_reply)proto); break;
            
            //狼人杀红包协议
            case ProtoID.cs_red_pack_query_list_req: Serializer.Serialize<network.cs_red_pack_query_list_req>(stream, (network.cs_red_pack_query_list_req)proto); break;
            // The red_pack list, open, create, notice and cancel entries use the red_pack
            // spelling, so they cannot be mixed with the redpack room types at the cast.
            case ProtoID.sc_red_pack_query_list_reply: Serializer.Serialize<network.sc_red_pack_query_list_reply>(stream, (network.sc_red_pack_query_list_reply)proto); break;
            case ProtoID.cs_red_pack_open_req: Serializer.Serialize<network.cs_red_pack_open_req>(stream, (network.cs_red_pack_open_req)proto); break;
            case ProtoID.sc_red_pack_open_reply: Serializer.Serialize<network.sc_red_pack_open_reply>(stream, (network.sc_red_pack_open_reply)proto); break;
            case ProtoID.cs_red_pack_create_req: Serializer.Serialize<network.cs_red_pack_create_req>(stream, (network.cs_red_pack_create_req)proto); break;
            case ProtoID.sc_red_pack_create_reply: Serializer.Serialize<network.sc_red_pack_create_reply>(stream, (network.sc_red_pack_create_reply)proto); break;
            case ProtoID.sc_red_pack_notice_update: Serializer.Serialize<network.sc_red_pack_notice_update>(stream, (network.sc_red_pack_notice_update)proto); break;
            case ProtoID.cs_red_pack_cancel_req: Serializer.Serialize<network.cs_red_pack_cancel_req>(stream, (network.cs_red_pack_cancel_req)proto); break;
            case ProtoID.sc_red_pack_cancel_reply: Serializer.Serialize<network.sc_red_pack_cancel_reply>(stream, (network.sc_red_pack_cancel_reply)proto); break;
            
            // The self info, select and search entries continue the red_pack feature after the
            // blank line.
            case ProtoID.sc_self_red_pack_info: Serializer.Serialize<network.sc_self_red_pack_info>(stream, (network.sc_self_red_pack_info)proto); break;
            case ProtoID.cs_red_pack_do_select_req: Serializer.Serialize<network.cs_red_pack_do_select_req>(stream, (network.cs_red_pack_do_select_req)proto); break;
            case ProtoID.sc_red_pack_do_select_reply: Serializer.Serialize<network.sc_red_pack_do_select_reply>(stream, (network.sc_red_pack_do_select_reply)proto); break;
            case ProtoID.cs_red_pack_search_req: Serializer.Serialize<network.cs_red_pack_search_req>(stream, (network.cs_red_pack_search_req)proto); break;
            case ProtoID.sc_red_pack_search_reply: Serializer.Serialize<network.sc_red_pack_search_reply>(stream, (network.sc_red_pack_search_reply)proto); break;
            
            //分享协议
            case ProtoID.cs_share_new_bee_reward_req: Serializer.Serialize<network.cs_share_new_bee_reward_req>(stream, (network.cs_share_new_bee_reward_req)proto); break;
            // The share entries follow, with requests and responses each written under their own
            // ID.
            case ProtoID.sc_share_new_bee_reward_reply: Serializer.Serialize<network.sc_share_new_bee_reward_reply>(stream, (network.sc_share_new_bee_reward_reply)proto); break;
            case ProtoID.cs_share_mission_reward_req: Serializer.Serialize<network.cs_share_mission_reward_req>(stream, (network.cs_share_mission_reward_req)proto); break;
            case ProtoID.sc_share_mission_reward_reply: Serializer.Serialize<network.sc_share_mission_reward_reply>(stream, (network.sc_share_mission_reward_reply)proto); break;
            case ProtoID.sc_share_info: Serializer.Serialize<network.sc_share_info>(stream, (network.sc_share_info)proto); break;
            case ProtoID.sc_share_mission_update: Serializer.Serialize<network.sc_share_mission_update>(stream, (network.sc_share_mission_update)proto); break;
            case ProtoID.cs_share_draw_request: Serializer.Serialize<network.cs_share_draw_request>(stream, (network.cs_share_draw_request)proto); break;
            case ProtoID.cs_share_friend_request: Serializer.Serialize<network.cs_share_friend_request>(stream, (network.cs_share_friend_request)proto); break;
            case ProtoID.cs_share_rank_request: Serializer.Serialize<network.cs_share_rank_request>(stream, (network.cs_share_rank_request)proto); break;
            case ProtoID.sc_share_draw_response: Serializer.Serialize<network.sc_share_draw_response>(stream, (network.sc_share_draw_response)proto); break;
            case ProtoID.sc_share_history_response: Serializer.Serialize<network.sc_share_history_response>(stream, (network.sc_share_history_response)proto); break;
            case ProtoID.sc_share_rank_response: Serializer.Serialize<network.sc_share_rank_response>(stream, (network.sc_share_rank_response)proto); break;
            case ProtoID.sc_draw_count_response: Serializer.Serialize<network.sc_draw_count_response>(stream, (network.sc_draw_count_response)proto); break;
            //分享有礼
            case ProtoID.sc_task_seven_info_response: Serializer.Serialize<network.sc_task_seven_info_response>(stream, (network.sc_task_seven_info_response)proto); break;
            // The seven-day task and friend share entries follow the share group. None has special
            // handling.
            case ProtoID.cs_task_seven_award_request: Serializer.Serialize<network.cs_task_seven_award_request>(stream, (network.cs_task_seven_award_request)proto); break;
            case ProtoID.sc_task_seven_award_response: Serializer.Serialize<network.sc_task_seven_award_response>(stream, (network.sc_task_seven_award_response)proto); break;
            case ProtoID.cs_share_with_friends_req: Serializer.Serialize<network.cs_share_with_friends_req>(stream, (network.cs_share_with_friends_req)proto); break;
            //商城
            case ProtoID.sc_shop_all_item_base_config: Serializer.Serialize<network.sc_shop_all_item_base_config>(stream, (network.sc_shop_all_item_base_config)proto); break;
            // Shop config, buy query and buy reply are written as ordinary cases.
            case ProtoID.cs_shop_buy_query: Serializer.Serialize<network.cs_shop_buy_query>(stream, (network.cs_shop_buy_query)proto); break;
            case ProtoID.sc_shop_buy_reply: Serializer.Serialize<network.sc_shop_buy_reply>(stream, (network.sc_shop_buy_reply)proto); break;

            // The golden bull info and draw entries, then the month card and period card groups
            // below, are written with the same cast-then-write step.
            case ProtoID.sc_golden_bull_info_update: Serializer.Serialize<network.sc_golden_bull_info_update>(stream, (network.sc_golden_bull_info_update)proto); break;
            case ProtoID.cs_golden_bull_draw_req: Serializer.Serialize<network.cs_golden_bull_draw_req>(stream, (network.cs_golden_bull_draw_req)proto); break;
            case ProtoID.sc_golden_bull_draw_reply: Serializer.Serialize<network.sc_golden_bull_draw_reply>(stream, (network.sc_golden_bull_draw_reply)proto); break;

            // The month card info and draw pair is written here.
            case ProtoID.sc_month_card_info_update: Serializer.Serialize<network.sc_month_card_info_update>(stream, (network.sc_month_card_info_update)proto); break;
            case ProtoID.cs_month_card_draw_req: Serializer.Serialize<network.cs_month_card_draw_req>(stream, (network.cs_month_card_draw_req)proto); break;
            case ProtoID.sc_month_card_draw_reply: Serializer.Serialize<network.sc_month_card_draw_reply>(stream, (network.sc_month_card_draw_reply)proto); break;

            // The period card entries mirror the month card entries in form.
            case ProtoID.sc_period_card_info_update: Serializer.Serialize<network.sc_period_card_info_update>(stream, (network.sc_period_card_info_update)proto); break;
            case ProtoID.cs_period_card_draw_req: Serializer.Serialize<network.cs_period_card_draw_req>(stream, (network.cs_period_card_draw_req)proto); break;
            case ProtoID.sc_period_card_draw_reply: Serializer.Serialize<network.sc_period_card_draw_reply>(stream, (network.sc_period_card_draw_reply)proto); break;

            // The cash transformation pair is written before the golden bull mission pair.
            case ProtoID.cs_cash_transformation_req: Serializer.Serialize<network.cs_cash_transformation_req>(stream, (network.cs_cash_transformation_req)proto); break;
            case ProtoID.sc_cash_transformation_reply: Serializer.Serialize<network.sc_cash_transformation_reply>(stream, (network.sc_cash_transformation_reply)proto); break;

            // The golden bull mission pair uses identical name tails for its cs_ and sc_ members,
            // and only the prefix tells them apart in both the cast and the generic argument.
            case ProtoID.cs_golden_bull_mission: Serializer.Serialize<network.cs_golden_bull_mission>(stream, (network.cs_golden_bull_mission)proto); break;
            case ProtoID.sc_golden_bull_mission: Serializer.Serialize<network.sc_golden_bull_mission>(stream, (network.sc_golden_bull_mission)proto); break;
            
            //银行子游戏
            case ProtoID.cs_gold_bank_req: Serializer.Serialize<network.cs_gold_bank_req>(stream, (network.cs_gold_bank_req)proto); break;
            // This is the last listed ID. With no default case, an ID not listed here ends the
            // switch without writing, and the method returns normally.
            case ProtoID.sc_gold_bank_reply: Serializer.Serialize<network.sc_gold_bank_reply>(stream, (network.sc_gold_bank_reply)proto); break;
        }
    }
}
